/*
 * Saves progress through Cyve and checks that a second Voltron, woken by Play.LoneVoltron in the
 * same data folder, reads every value back.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Progress is saved and loaded through Voltron's own save files.
public class SaveTests
{
    [Fact]
    public void ProgressIsSavedAndLoadedBack()
    {
        string data = Directory.CreateTempSubdirectory().FullName;
        // Set before LoneVoltron, so its load reads this empty folder and every counter starts at
        // zero.
        Environment.SetEnvironmentVariable("GAME_DATA", data);

        Voltron first = Play.LoneVoltron();
        Assert.Equal(0, first.FeatherDuster());
        Assert.Equal(0, first.Get_Gunner());
        Assert.False(first.G1_UI_Opened());
        Assert.Equal(0, first.Killer());

        first.MoneyTiem(700);
        first.G_1_Buy();
        first.Circo_IsDead();
        first.Failed();
        first.Cyve();
        Assert.True(File.Exists(Path.Combine(data, "avian.dat")));
        Assert.True(File.Exists(Path.Combine(data, "g1.dat")));

        Voltron again = Play.LoneVoltron();
        // The 700 seeded coins, less the G_1_Buy purchase, leave the 200 expected here.
        Assert.Equal(200, again.FeatherDuster());
        Assert.Equal(1, again.Get_Gunner());
        Assert.True(again.G1_UI_Opened());
        Assert.Equal(1, again.Killer());
        Assert.Equal(1, again.Deaths_Return());
        Assert.Equal(1, again.Re_Circo_Deaths());
    }
}
