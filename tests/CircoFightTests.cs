using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The four kinds on the "circo" object: each dies to the droid's bullets and each kills the droid.
public class CircoFightTests
{
    [Theory] // shots timed on the shield in front: a miss (body or snitch hit) lowers the grade
    [InlineData("Circo", 4)]
    [InlineData("Viro", 2)]
    public void DiesToShotsAtItsShield(string kind, int seed)
    {
        Play game = Match(kind, seed);
        Transform aim = Scene.Find("Trainer/Droid/Body").transform, shields = Scene.Circo.transform.GetChild(0);
        for (int i = 0; i < 1000 && Voltron.cyber.Killer() == 0; i++)
        {
            float far = (Scene.Circo.transform.position - aim.position).magnitude - 1;
            bool inLine = shields.Cast<Transform>().Any(s => s.gameObject.activeSelf && (s.position - aim.position).magnitude < far
                && Vector3.Cross(aim.forward, s.position - aim.position).magnitude < 5);
            game.Do(inLine ? "tap" : "wait 0.02");
        }
        string screen = game.Do("wait 1", "show");
        Assert.Contains("MotherBoard/Dash/Kills: 1", screen);
        Assert.Matches("Dash/Coins: [1-9]", screen);
        Assert.Contains("HUD/HitLabel: HSuper", screen); // some shots missed
        Assert.Equal(1, Count("Re_" + kind + "_Deaths"));
    }

    [Fact]
    public void StrikerDiesToShotsAtItsWings()
    {
        Play game = Match("Striker", 9);
        string screen = TapUntilKilled(game);
        Assert.Contains("MotherBoard/Dash/Kills: 1", screen);
        Assert.Matches("Dash/Coins: [1-9]", screen);
        Assert.Equal(1, Voltron.cyber.Re_Striker_Deaths());
        Assert.True(Scene.Circo.transform.GetChild(3).GetComponent<ParticleSystem>().sizeOverLifetime.enabled); // wing fumes
    }

    [Fact]
    public void OctoDiesToShotsAtItsBody()
    {
        Play game = Match("Octo", 2);
        string screen = TapUntilKilled(game);
        Assert.Contains("MotherBoard/Dash/Kills: 1", screen);
        Assert.Matches("Dash/Coins: [1-9]", screen);
        Assert.Contains("HUD/HitLabel: HPerfect", screen);
        Assert.Equal(1, Voltron.cyber.Re_Octo_Deaths());
    }

    [Theory] // nobody taps
    [InlineData("Striker", "A4")]
    [InlineData("Viro", "A5")]
    [InlineData("Octo", "A6")]
    public void KillsTheDroid(string kind, string advice)
    {
        Play game = Match(kind, 1);
        string screen = UntilDroidDies(game);
        Assert.Contains("MotherBoard/Results/Advice/Advisor: " + advice, screen);
        Assert.Contains("Results/Info/Rows/AfterKills: 0", screen);
        Assert.Equal(1, Count("RE_" + kind + "_Kills"));
    }

    [Fact]
    public void CircoPiercesTheDroidOnceShot()
    {
        Play game = Match("Circo", 1);
        Assert.Contains("life: 100 / 100", game.Do("wait 5", "show")); // it waits until it is hit
        game.Do("tap");
        string screen = UntilDroidDies(game);
        Assert.Contains("MotherBoard/Results/Advice/Advisor: A0", screen);
        Assert.Equal(1, Voltron.cyber.RE_Circo_Kills());
    }

    [Fact] // 1000 coins: threat 5 when it comes; the same draws as at threat 0 give each shield more hits to take
    public void CircoShieldsAreStrongerAtAHigherThreat()
    {
        int[] Strengths(int coins)
        {
            Match("Circo", 1, coins);
            FieldInfo strength = typeof(Locked).GetField("killshio", BindingFlags.NonPublic | BindingFlags.Instance);
            return Scene.Circo.transform.GetChild(0).Cast<Transform>().Select(s => (int)(float)strength.GetValue(s.GetComponent<Locked>())).ToArray();
        }
        int[] low = Strengths(0), high = Strengths(1000);
        Assert.Equal(5, Voltron.cyber.threatlevel);
        Assert.True(high[0] > low[0] && high[1] > low[1]); // the first two shields, 3 and 2 hits a threat of 10 more
    }

    [Fact] // the ring is the mesh Voltron hands out for the ring drawn, at once
    public void ViroStandsOnTheRingItDrew()
    {
        Play game = Match("Viro", 1);
        game.Do("wait 1");
        Voltron v = Voltron.cyber;
        Assert.Contains(Scene.Circo.transform.GetChild(2).GetComponent<MeshFilter>().mesh, new[] { v.viro_R2, v.viro_R4 });
    }

    [Fact] // a hit may reverse the spin of its swords; the first such hit turns it the other way
    public void OctoSpinReversesWhenHit()
    {
        Play game = Match("Octo", 1);
        Octo octo = Scene.Circo.GetComponent<Octo>();
        Assert.True(octo.cer > 0);
        bool reversed = false;
        for (int i = 0; i < 300 && Voltron.cyber.Killer() == 0; i++) { game.Do("tap", "wait 0.08"); reversed |= octo.cer < 0; }
        Assert.True(reversed);
    }

    // A returning player's match from the menu. System_On clears Voltron's dead flags; marking every other kind
    // dead makes Level_Color pass them by, so `kind` comes first whatever Trainer draws. Once it is there the
    // flags are cleared again, so that the next draw finds live kinds.
    static Play Match(string kind, int seed, int coins = 0)
    {
        Play game = new Play(v => { v.TutorialDone(); v.MoneyTiem(coins); });
        UnityEngine.Random.InitState(seed);
        game.Do("wait 3", "click MotherBoard.System_On");
        Voltron t = Voltron.cyber;
        t.circo_dead = kind != "Circo"; t.snk_I_dead = t.snk_II_dead = t.rocket_dead = true;
        t.striker_dead = kind != "Striker"; t.viro_dead = kind != "Viro"; t.octo_dead = kind != "Octo";
        for (int i = 0; i < 100 && !game.Do("wait 0.1", "show").Contains("enemy: " + kind); i++) { }
        Assert.Contains("enemy: " + kind, game.Do("show"));
        t.circo_dead = t.snk_I_dead = t.snk_II_dead = t.rocket_dead = t.striker_dead = t.viro_dead = t.octo_dead = false;
        return game;
    }

    // A tap each time the gun has cooled down (0.1 s) until the enemy dies, then the HUD a second later.
    static string TapUntilKilled(Play game)
    {
        for (int i = 0; i < 300 && Voltron.cyber.Killer() == 0; i++) game.Do("tap", "wait 0.08");
        return game.Do("wait 1", "show");
    }

    static string UntilDroidDies(Play game)
    {
        for (int i = 0; i < 120 && Voltron.cyber.Deaths_Return() == 0; i++) game.Do("wait 0.5");
        return game.Do("wait 3", "show");
    }

    static int Count(string method) => (int)typeof(Voltron).GetMethod(method).Invoke(Voltron.cyber, null);
}
