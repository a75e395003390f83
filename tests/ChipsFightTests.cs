using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The enemies of drone_Chips: Snake I (1), Snake II (2) and Rocket (3), each killed and each winning.
public class ChipsFightTests
{
    [Theory]
    [InlineData(1, "PythoHead (Snake I)")]
    [InlineData(2, "PythoHead (Snake II)")]
    [InlineData(3, "Rocket")]
    public void ShotDownItAddsKillsAndCoins(int kind, string enemy)
    {
        Play game = ChipsMatch.Start(null, kind);
        Assert.Contains("enemy: " + enemy, game.Do("wait 6", "show"));
        ChipsMatch.FireUntil(game, () => Dead(kind) > 0);
        string screen = game.Do("wait 1", "show");
        Assert.Contains("enemy: -", screen);
        int kills = ChipsMatch.Number(screen, "Dash/Kills");
        Assert.True(kind == 3 ? kills >= 2 : kills == 1, screen); // every rocket shot down is a kill
        Assert.Equal(kills, Voltron.cyber.Killer());
        Assert.Equal(Voltron.cyber.currentbits, ChipsMatch.Number(screen, "Dash/Coins"));
        Assert.Matches(@"HUD/Combo: [1-9]\d*x", screen); // the hits in a row
        Assert.Equal(1, Dead(kind));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void ItKillsTheDroid(int kind)
    {
        Play game = ChipsMatch.Start(null, kind);
        ChipsMatch.UntilTheDroidDies(game);
        Voltron c = Voltron.cyber;
        Assert.Same(kind == 3 ? c.rock_db : c.snkdb, Scene.Find("Trainer/Droid/Body").GetComponent<MeshFilter>().mesh);
        Assert.Equal(1, kind == 1 ? c.RE_SNK_I_Kills() : kind == 2 ? c.RE_SNK_II_Kills() : c.RE_Rocket_Kills());
        Assert.Equal(1, c.Deaths_Return());
        string screen = game.Do("wait 4", "show");
        Assert.Contains("MotherBoard/Results/Info/Rows/AfterKills: 0", screen);
        Assert.Contains("(droid hidden)", screen);
    }

    static int Dead(int kind) =>
        kind == 1 ? Voltron.cyber.Re_SNK_I_Deaths() : kind == 2 ? Voltron.cyber.Re_SNK_II_Deaths() : Voltron.cyber.Re_Rocket_Deaths();
}

// A returning player's match from the menu against the given chip kinds only (1 Snake I, 2 Snake II, 3 Rocket).
static class ChipsMatch
{
    // Voltron picks each enemy by its *_dead flags (Level_Color), which System_On has just cleared (Licou_Up).
    // With every kind dead the next pick recurses without end, so a test ends before it (3.5 s after a kill).
    public static Play Start(Action<Voltron> saved, params int[] kinds)
    {
        Play game = new Play(v => { v.TutorialDone(); saved?.Invoke(v); });
        game.Do("wait 3", "click MotherBoard.System_On");
        Voltron c = Voltron.cyber;
        c.circo_dead = c.striker_dead = c.viro_dead = c.octo_dead = true;
        c.snk_I_dead = !kinds.Contains(1);
        c.snk_II_dead = !kinds.Contains(2);
        c.rocket_dead = !kinds.Contains(3);
        return game;
    }

    // Taps whenever the enemy's core is within 8 degrees of the gun's aim, as a player waits for it to cross
    // the sight, until done (at most 40 s).
    public static void FireUntil(Play game, Func<bool> done)
    {
        Transform body = Scene.Find("Trainer/Droid/Body").transform, core = Scene.DroneChips.transform.GetChild(5);
        for (float end = Time.time + 40; !done(); Assert.True(Time.time < end))
            game.Do(Vector3.Angle(body.forward, core.position - body.position) < 8 ? "tap" : "wait 0.02");
    }

    public static void UntilTheDroidDies(Play game)
    {
        while (Number(game.Do("wait 0.1", "show"), "life") > 0) Assert.True(Time.time < 60);
    }

    // The number a `show` line ends with, e.g. Number(screen, "Dash/Kills") or Number(screen, "life").
    public static int Number(string screen, string key) =>
        int.Parse(Regex.Match(screen, Regex.Escape(key) + @": (-?\d+)").Groups[1].Value);
}
