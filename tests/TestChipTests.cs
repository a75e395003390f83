using System.IO;
using I2.Loc;
using UnityEngine;
using Xunit;

// The language screenshot tool, added to the scene as the host's --testchip option does.
public class TestChipTests
{
    [Fact]
    public void OneScreenshotForEachOfEighteenLanguagesThenNumberedOnes()
    {
        Play game = new Play();
        Scene.AddTestChip();
        game.Do("wait 4");
        Assert.Equal(2, ScreenCapture.written.Count);
        Assert.Equal("Chinese (Simplified)", LocalizationManager.CurrentLanguage); // what the CHS shot shows at the frame's end
        game.Do("wait 30");
        Assert.Equal(17, ScreenCapture.written.Count);
        game.Do("wait 2");
        string[] codes = { "AR", "CHS", "CHT", "DUT", "TUR", "FIL", "FRE", "GER", "HIN", "ITA", "JAP", "KOR", "MAL", "POL", "POR", "RUS", "SPA", "ENG" };
        Assert.Equal(System.Array.ConvertAll(codes, c => "Screen_" + c + "_S.png"), ScreenCapture.written);
        Assert.All(codes, c => Assert.True(File.Exists(Path.Combine(game.Data, "Screen_" + c + "_S.png"))));
        Assert.Equal("English", LocalizationManager.CurrentLanguage);

        game.Do("click TestChip.Click", "click TestChip.Click");
        Assert.Equal(new[] { "_S1.png", "_S2.png" }, ScreenCapture.written.GetRange(18, 2));
    }
}
