/*
 * Checks four player-facing features through Play.Do commands, the text screen from show, scene
 * objects and Voltron.cyber: pausing freezes a match, the sound buttons swap mixer snapshots and a
 * saved mute returns after a rebuild, ads follow deaths in alternating kinds, and rate and share
 * thank and reward the player. Each test seeds its save through the Play constructor, so every run
 * starts from a known data folder.
 */
using UnityEngine;
using UnityEngine.Audio;
using Xunit;

// Pause, sound, ads after a death, rate and share, driven by the buttons' methods.
public class PauseSoundAdsTests
{
    [Fact]
    public void PauseHoldsTheMatchStillAndUnPauseResumesIt()
    {
        Play game = new Play(v => v.TutorialDone());
        // Seeding Unity's random generator makes the spawns and the later screens repeatable
        // between runs.
        Random.InitState(1);
        game.Do("wait 3", "click MotherBoard.System_On");
        // Waits in half-second steps, up to 30 seconds, until an enemy shows; if show prints no
        // enemy line, Line returns null and the loop also ends.
        for (int s = 0; s < 60 && Line(game, "enemy:") == "enemy: -"; s++) game.Do("wait 0.5");
        string before = game.Do("click MotherBoard.Volt_Pause", "show"), at = Places();
        Assert.True(Scene.Find("MotherBoard/PauseMenu").activeSelf);
        Assert.DoesNotContain("enemy: -", before);
        // Play.Do drops empty results, so this equality holds only when tap and wait print nothing
        // and show prints the same screen as before.
        Assert.Equal(before, game.Do("tap", "wait 3", "show"));   // no time, no life lost, the same enemy
        Assert.False(Bullets());
        Assert.Equal(at, Places());
        game.Do("click MotherBoard.Volt_UnPause", "tap");
        Assert.False(Scene.Find("MotherBoard/PauseMenu").activeSelf);
        Assert.True(Bullets());
        Assert.NotEqual(before, game.Do("wait 1", "show"));
    }

    /// <summary>
    /// Joins every engine object's position into one string, so a single comparison catches any
    /// movement.
    /// </summary>
    static string Places() => string.Join(";", System.Linq.Enumerable.Select(Engine.Objects, o => o.transform.position));
    static bool Bullets() => Scene.Find("Trainer/Droid/Bullet1").activeSelf || Scene.Find("Trainer/Droid/Bullet2").activeSelf;

    // Sound_Off then SoundToggle must sound again; the muted setting, saved by a gun purchase, comes back.
    [Fact]
    public void SoundButtonsSwitchTheMixerAndTheSettingComesBack()
    {
        Play game = new Play(v => { v.TutorialDone(); v.MoneyTiem(500); });
        game.Do("wait 3", "click MotherBoard.Sound_Off");
        Assert.Equal("mute", AudioMixerSnapshot.active.name);
        Assert.Equal(new[] { 0f, 0f, 0f }, Volumes());
        game.Do("click MotherBoard.SoundToggle");
        Assert.Equal("d", AudioMixerSnapshot.active.name);
        Assert.Equal(new[] { 1f, 1f, 0.35f }, Volumes());
        game.Do("click MotherBoard.SoundToggle");
        Assert.Equal("mute", AudioMixerSnapshot.active.name);
        game.Do("click MotherBoard.Sound_On");
        Assert.Equal("d", AudioMixerSnapshot.active.name);
        game.Do("click MotherBoard.Sound_Off");
        Assert.True(Voltron.cyber.Soun());
        // Equip_Weapon is clicked twice because, as StoreTests shows, the first click only shows
        // the price and the second one buys.
        game.Do("click MotherBoard.Weapons", "wait 1", "click MotherBoard.Weapon_C1", "click MotherBoard.Equip_Weapon",
            "click MotherBoard.Equip_Weapon");

        // Rebuilding the scene without a new Play keeps the same data folder, so the muted state
        // must come from the saved file.
        Scene.Build();
        game.Do("wait 3");
        Assert.Equal("mute", AudioMixerSnapshot.active.name);
        game.Do("click MotherBoard.SoundToggle");
        Assert.Equal("d", AudioMixerSnapshot.active.name);
        Assert.False(Voltron.cyber.Soun());
    }

    static float[] Volumes() => new[] { Scene.Trainer.GetComponent<AudioSource>().volume, Scene.Droid.GetComponent<AudioSource>().volume,
        Scene.Find("CamRig").GetComponent<AudioSource>().volume };

    // Six deaths and six matches saved, a seventh match lost: one "video" ad and the count reset; the next due ad is the other kind.
    [Fact]
    public void AfterADeathTheDueAdIsShownAlternatingKinds()
    {
        // Saved before the scene starts, so the death in this run is the seventh.
        Play game = new Play(v => { v.TutorialDone(); for (int i = 0; i < 6; i++) { v.Failed(); v.Adcounting(); } });
        Random.InitState(1);
        game.Do("wait 3");
        Die(game);
        Assert.Equal("ads: video", Line(game, "ads:"));
        Assert.Equal(0, Voltron.cyber.AdcountReturn());

        // Two Result_Done clicks with waits return to where System_On can start the next match.
        game.Do("click MotherBoard.Result_Done", "wait 3", "click MotherBoard.Result_Done", "wait 3");
        Voltron.cyber.Adcounting(); Voltron.cyber.Adcounting();   // two more matches played
        Die(game);
        Assert.Equal("ads: video, rewardedVideo", Line(game, "ads:"));
    }

    // A match from the menu until the results' continue button is back (the ad comes just before it).
    static void Die(Play game)
    {
        game.Do("click MotherBoard.System_On", "wait 5");
        // Polls once a second, for up to 600 seconds, until the results' continue button is shown.
        for (int s = 0; s < 600 && !Scene.Find("MotherBoard/Results/Continue").activeInHierarchy; s++) game.Do("wait 1");
        Assert.True(Scene.Find("MotherBoard/Results/Continue").activeInHierarchy);
    }

    /// <summary>
    /// Returns the first screen line starting with start, or null when none does, since Array.Find
    /// returns the default.
    /// </summary>
    static string Line(Play game, string start) => System.Array.Find(game.Do("show").Split('\n'), l => l.StartsWith(start));

    [Fact]
    public void RateAndShareOpenTheirAddressesAndThank()
    {
        Play game = new Play(v => { v.TutorialDone(); v.MoneyTiem(50); });
        string screen = game.Do("wait 3", "click MotherBoard.YesRate", "wait 1", "show");
        Assert.Contains("url: market://details?id=com.example.arcadegame", screen);
        Assert.Contains("Speaker/Box/MainText: IThank", screen);
        // The 50 seeded coins plus the rating reward must total 150.
        Assert.Equal(150, Voltron.cyber.FeatherDuster());
        screen = game.Do("click MotherBoard.Speaker_No", "wait 1", "click MotherBoard.YesShare", "wait 1", "show");
        Assert.Contains("url: https://twitter.com/ExampleStudio/status/1000000000000000000", screen);
        Assert.Contains("Speaker/Box/MainText: IThank", screen);
        Assert.True(Voltron.cyber.Rated() && Voltron.cyber.ReShare());
    }
}
