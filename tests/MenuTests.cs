/*
 * Drives the game from the host's start through Play in two ways. With no save, the tutorial
 * speaker shows, and after its Yes the first enemy, a rocket, arrives. With a save that marks the
 * tutorial done, the centre droid's parts change material over time and the dashboard shows the
 * saved coins with no speaker.
 */
using UnityEngine;
using Xunit;

// The first launch and a returning player, from the host's start.
public class MenuTests
{
    [Fact]
    public void FirstLaunchShowsTheTutorialAndItsFirstEnemy()
    {
        Play game = new Play();
        string screen = game.Do("wait 5", "show");
        Assert.Contains("MotherBoard/Speaker/Box/MainText: Tuto", screen);
        Assert.Contains("Buttons/Yes/YesText: Cont", screen);
        Assert.Contains("enemy: -", screen);
        screen = game.Do("click MotherBoard.Speaker_Yes", "wait 8", "show");
        Assert.Contains("enemy: Rocket", screen);
    }

    [Fact]
    public void ReturningPlayerSeesTheMenu()
    {
        Play game = new Play(v => { v.TutorialDone(); v.MoneyTiem(1234); v.Circo_IsDead(); v.SNK_I_IsDead(); });
        game.Do("wait 0.7");
        // At 0.7 s part T1 already has the red material while T9 is still grey. By 3 s T9 has
        // turned red too.
        Assert.Same(Voltron.cyber.red, Part("T1").material);
        Assert.Same(Voltron.cyber.grey, Part("T9").material);
        string screen = game.Do("wait 2.3", "show");
        Assert.Contains("MotherBoard/Dash/Coins: 1234", screen);
        Assert.Contains("MotherBoard/Dash/CoinCounter: 2", screen);
        Assert.Contains("CoinCounter/StrengthValue: ", screen);
        Assert.Contains("CoinCounter/PowerValue: ", screen);
        Assert.DoesNotContain("Speaker", screen);
        Assert.Same(Voltron.cyber.red, Part("T9").material);
    }

    static MeshRenderer Part(string name) => Scene.Find("Trainer/CenterDroid/" + name).GetComponent<MeshRenderer>();
}
