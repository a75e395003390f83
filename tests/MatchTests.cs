using UnityEngine;
using UnityEngine.UI;
using Xunit;

// A match from the menu, shooting, the droid's death, the level-up; helpers in ChipsFightTests.cs.
public class MatchTests
{
    [Fact]
    public void MatchDropsTheDroidAndSendsEnemiesOneAfterAnother()
    {
        Play game = ChipsMatch.Start(v => v.MoneyTiem(200), 1, 2); // 200 coins: threat 1 from the first enemy on
        string screen = game.Do("wait 1.1", "show");
        Assert.DoesNotContain("droid hidden", screen);
        Assert.Contains("MotherBoard/Dash/Kills: 0", screen);
        Assert.Contains("enemy: -", screen);
        Assert.False(Scene.Find("MotherBoard/MainMenu").activeSelf);
        Assert.False(Scene.Find("Trainer/CenterDroid").activeSelf);
        Assert.True(Scene.Find("Trainer/Floor").activeSelf);
        screen = game.Do("wait 5", "show");
        Assert.Contains("enemy: PythoHead", screen);
        Assert.DoesNotContain("DangerNum", screen);
        ChipsMatch.FireUntil(game, () => Voltron.cyber.Killer() > 0);
        screen = game.Do("wait 0.5", "show");
        Assert.Contains("enemy: -", screen);
        Assert.Contains("HUD/DangerLevel/DangerNum: 4", screen); // 2 for 200 coins, +1 at the drop, +1 now
        screen = game.Do("wait 6", "show");
        Assert.Contains("enemy: PythoHead", screen); // the other snake
        Assert.DoesNotContain("DangerNum", screen);
    }

    // The rocket has beaten the droid 2 times in 3 fights: its threat takes 2/3 of 0.5 of the match's coins / 10,
    // and one more for passing 60 coins.
    [Fact]
    public void ThreatRisesWithTheEnemysWinsAndTheMatchsCoins()
    {
        new Play(v => { v.TutorialDone(); v.Rocket_Killed_Droid(); v.Rocket_Killed_Droid(); for (int i = 0; i < 3; i++) v.Rocket_IsDead(); });
        Voltron v = Voltron.cyber;
        v.Current_Bits_Reset();
        v.Current_Bits(100);
        v.rocket_dead = false;
        v.Enemy_Shuffle(3);
        Assert.Equal(4, v.threatlevel);
    }

    // The droid lost while the first enemy is on its way (seed 4 draws a snake's index for it): the arena is
    // cleared for the enemy last sent, and none comes after the match is over.
    [Fact]
    public void NoEnemyComesOnceTheDroidIsLost()
    {
        Random.InitState(4);
        Play game = ChipsMatch.Start(null, 3);
        string screen = game.Do("wait 0.5", "click Droid.Rocket_Rekt 1000", "wait 8", "show");
        Assert.Contains("(droid hidden)", screen);
        Assert.Contains("enemy: -", screen);
    }

    [Fact]
    public void TapFiresTheNextBulletAtTheEnemyOnceTheGunHasCooledDown()
    {
        Play game = ChipsMatch.Start(null, 1);
        game.Do("wait 6"); // Snake I came half a second ago
        GameObject first = Scene.Find("Trainer/Droid/Bullet1"), second = Scene.Find("Trainer/Droid/Bullet2");
        MeshFilter sight = Scene.Find("Trainer/Droid/Body/Sight").GetComponent<MeshFilter>();
        game.Do("tap");
        Assert.True(first.activeSelf);
        Assert.Same(Voltron.cyber.fake_mesh, sight.mesh); // the sight flashes
        game.Do("tap");
        Assert.False(second.activeSelf); // still cooling down
        Assert.True(Scene.Find("CamRig").transform.localPosition.z > 80); // the camera kicks back
        Assert.Contains("HUD/Combo: 1x", game.Do("wait 0.1", "show")); // a hit
        Assert.Same(Voltron.cyber.Sight_Mesh(), sight.mesh);
        game.Do("key K");
        Assert.True(second.activeSelf);
    }

    [Fact]
    public void DeathCountsUpResultsGivesAdviceAndSavesOnTheWayToTheMenu()
    {
        Play game = ChipsMatch.Start(v => { v.XP_UP(100); v.MoneyTiem(50); }, 3);
        game.Do("wait 6");
        ChipsMatch.FireUntil(game, () => Voltron.cyber.Killer() > 0); // one rocket shot down, the next ones get through
        ChipsMatch.UntilTheDroidDies(game);
        string screen = game.Do("wait 2.5", "show");
        Assert.All(new[] { "AfterKills: 0", "AfterCoins: 0", "HighKills: 0", "HighCoins: 0", "XPText: 100" },
            row => Assert.Contains(row, screen));
        Assert.Contains("Results/Advice/Advisor: A3", screen); // the rocket's advice
        screen = game.Do("wait 6", "show");
        Assert.All(new[] { "AfterKills: 1", "AfterCoins: 2", "HighKills: 1", "HighCoins: 2", "XPText: 112" },
            row => Assert.Contains(row, screen)); // 10 XP a kill, 1 a coin
        game.Do("click MotherBoard.Result_Done");
        GameObject culprit = Scene.Find("MotherBoard/Results/AdviceImage/Culprit");
        Assert.True(culprit.activeInHierarchy);
        Assert.Same(Voltron.cyber.bad_rocket_1, culprit.GetComponent<Image>().sprite);
        screen = game.Do("wait 2", "click MotherBoard.Result_Done", "wait 1", "show");
        Assert.True(Scene.Find("MotherBoard/MainMenu").activeSelf);
        Assert.DoesNotContain("Results", screen);
        Assert.Contains("MotherBoard/Dash/Coins: 52", screen);
        Voltron saved = Play.LoneVoltron();
        Assert.Equal((1, 2, 52, 112f), (saved.Weed(), saved.Pot_Gold(), saved.FeatherDuster(), saved.R_Exp()));
        Assert.Equal((1, 1), (saved.RE_Rocket_Kills(), saved.Deaths_Return()));
    }

    [Fact]
    public void XpPast2000ShowsTheLevelUpOnTheMenu()
    {
        Play game = new Play(v =>
        {
            v.TutorialDone();
            for (int i = 0; i < 100; i++) v.Rocket_ShotDowns();
            v.XP_UP(2001);
        });
        string screen = game.Do("wait 3", "show");
        Assert.Contains("Speaker/Box/Header: *****", screen);
        Assert.Contains("Speaker/Box/MainText: ExpUp", screen);
        Assert.Contains("CoinCounter/StrengthValue: 10", screen); // 100 kills give 10 more strength
        Assert.Equal(0, Voltron.cyber.R_Exp());
        Assert.DoesNotContain("Speaker", game.Do("click MotherBoard.Speaker_Yes", "wait 1", "show"));
    }
}
