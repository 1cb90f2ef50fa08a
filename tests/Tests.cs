/*
 * Drives Scene through Handle and checks the printed lines, the rate panel state and the values
 * left in PlayerPrefs. PlayerPrefs lives in one file and Run swaps Console's output, so the tests
 * must not run in parallel. The constructor runs before each test and deletes the saved values, so
 * every test starts from a first launch. Launches builds a new Scene per simulated launch, so
 * state passes between launches only through PlayerPrefs.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests
{
    public Tests()
    {
        PlayerPrefs.DeleteAll();
    }

    /// <summary>
    /// Only the output of these lines is captured, and the panel lines printed after each one are
    /// dropped, so assertions see just the effects.
    /// </summary>
    static string[] Run(Scene scene, params string[] lines)
    {
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        foreach (string line in lines)
            scene.Handle(line);
        return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Where(line => line != "rate panel hidden" && line != "rate panel shown").ToArray();
    }

    /// <summary>
    /// Records the panel state as each Scene is built and answers only at launch answerAt, after
    /// that launch's state is recorded; the default 1 is the second launch, and Launches(3) gives
    /// false, true, true.
    /// </summary>
    static bool[] Launches(int count, string answer = null, int answerAt = 1)
    {
        bool[] shown = new bool[count];
        for (int i = 0; i < count; i++)
        {
            Scene scene = new Scene();
            shown[i] = scene.rateDialog.RatePanel.activeSelf;
            if (i == answerAt && answer != null)
                Run(scene, answer);
        }
        return shown;
    }

    [Fact]
    public void ApplauseOnlyWhenTheRootIsThePlayer()
    {
        Scene scene = new Scene();
        Assert.Equal(new[] { "play Applause, spatialBlend 0" }, Run(scene, "enter Player"));
        Assert.Empty(Run(scene, "enter Enemy"));
    }

    [Fact]
    public void SoundsPlayEveryEntryWithTheName()
    {
        Scene scene = new Scene();
        Assert.Equal(new[] { "play Horn, spatialBlend 1" }, Run(scene, "sound Horn 3d"));
        // A second entry under the same name makes one command play both clips, in list order.
        scene.soundManager.gameSounds.Add(new SoundManager.GameSounds { soundName = "Horn", sound = new AudioClip { name = "Horn2" } });
        Assert.Equal(new[] { "play Horn, spatialBlend 0", "play Horn2, spatialBlend 0" }, Run(scene, "sound Horn 2d"));
        Assert.Empty(Run(scene, "sound Nope 2d"));
    }

    [Fact]
    public void PartsAndWheelsAreSwitched()
    {
        string[] lines = Run(new Scene(), "parts 1 0 2 1 1");
        Assert.Equal("active parts: Front1 Hood0 Rear2 Spoiler1", lines[0]);
        Assert.Equal(new[] { "WheelFL: mesh Rim1FL, material Rim1", "WheelFR: mesh Rim1FR, material Rim1",
            "WheelRL: mesh Rim1RL, material Rim1", "WheelRR: mesh Rim1RR, material Rim1" }, lines.Skip(1));
    }

    [Fact]
    public void PartOutsideItsGroupLeavesNoneAndInvalidRimThrowsAfterSwitching()
    {
        Scene scene = new Scene();
        // A front index of 5 is outside 0..2, so no front part stays active while the other groups
        // still switch.
        Assert.Equal("active parts: Hood0 Rear0 Spoiler0", Run(scene, "parts 5 0 0 0 0")[0]);
        // Wheel 7 has no rim, yet front part 2 ends up active and the wheels keep rim 0 from the
        // line before, so the parts switch before the rim lookup throws.
        Assert.Equal(new[] { "IndexOutOfRangeException: Index was outside the bounds of the array." }, Run(scene, "parts 2 1 1 1 7"));
        Assert.Equal(new[] { false, false, true }, scene.car.front.Select(part => part.activeSelf));
        Assert.Equal("Rim0FL", scene.car.FL.mesh.name);
    }

    [Fact]
    public void RatePromptCountsLaunches()
    {
        Assert.Equal(new[] { false, true, true }, Launches(3));
        Assert.Equal(3, PlayerPrefs.GetInt("RateNumber", 0));
        Assert.Equal("com.example.cargame", PlayerPrefs.GetString("packagename"));
    }

    [Fact]
    public void RatePromptFollowsTheAnswer()
    {
        // After "yes" the panel never returns. After "no" it returns on the tenth and eleventh
        // launches, with RateNumber 2 and RateDialog 0 saved. After "later" it returns on the
        // fourth launch.
        Assert.Equal(new[] { false, true, false, false, false, false, false, false, false, false, false }, Launches(11, "yes"));
        PlayerPrefs.DeleteAll();
        Assert.Equal(new[] { false, true, false, false, false, false, false, false, false, true, true }, Launches(11, "no"));
        Assert.Equal(2, PlayerPrefs.GetInt("RateNumber", 0));
        Assert.Equal(0, PlayerPrefs.GetInt("RateDialog", -1));
        PlayerPrefs.DeleteAll();
        Assert.Equal(new[] { false, true, false, true, true }, Launches(5, "later"));
        PlayerPrefs.DeleteAll();
        // A "later" on the fifth launch still brings the panel back on the sixth, and a "no" on
        // the eleventh brings it back on the twelfth.
        Assert.True(Launches(6, "later", 4)[5]);
        PlayerPrefs.DeleteAll();
        Assert.True(Launches(12, "no", 10)[11]);
        PlayerPrefs.DeleteAll();
        // Null package and developer names are saved as a single space.
        new Scene(null, null);
        Assert.Equal(" ", PlayerPrefs.GetString("packagename"));
        Assert.Equal(" ", PlayerPrefs.GetString("developername"));
    }

    [Fact]
    public void RateAnswersAreSavedAndHideThePanel()
    {
        // The first Scene is only a launch that leaves the panel hidden, and the answers go to the
        // second launch, where it shows.
        new Scene();
        Scene scene = new Scene();
        Assert.Equal(new[] { "open market://details?id=com.example.cargame" }, Run(scene, "yes"));
        Assert.False(scene.rateDialog.RatePanel.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("RateDialog", 0));
        Run(scene, "no");
        Assert.Equal(2, PlayerPrefs.GetInt("RateDialog", 0));
        Run(scene, "later");
        Assert.Equal(3, PlayerPrefs.GetInt("RateDialog", 0));
        // Reset clears every key, including this one that the dialog never wrote.
        PlayerPrefs.SetInt("Coins", 5);
        Run(scene, "reset");
        Assert.Equal(new[] { -1, -1, -1 }, new[] { PlayerPrefs.GetInt("Coins", -1), PlayerPrefs.GetInt("RateNumber", -1), PlayerPrefs.GetInt("RateDialog", -1) });
    }

    [Fact]
    public void ShareMoreGamesAndRateUs()
    {
        Assert.Equal(new[] { "share: Download this FREE game: \\nhttps://play.google.com/store/apps/details?id=com.example.cargame",
            "open market://search?q=pub:Example Studio", "open market://details?id=com.example.cargame" }, Run(new Scene(), "share", "more", "rate"));
    }

    [Fact]
    public void SavedEnumsKeepTheirNumbers()
    {
        // Pins the integer value of each enum member, so reordering or inserting members in these
        // enums fails here.
        Assert.Equal(new[] { 1, 1, 3, 2, 1, 1, 2, 5, 2, 2, 1 }, new[] {
            (int)LoadingEffectType.Filled, (int)AmplifyColor.Quality.Standard, (int)AmplifyColor.Tonemapping.FilmicACES,
            (int)UnityStandardAssets.Water.WaterQuality.High, (int)UnityStandardAssets.Water.WaterQuality.Medium,
            (int)UnityStandardAssets.ImageEffects.BloomScreenBlendMode.Add, (int)UnityStandardAssets.ImageEffects.HDRBloomMode.Off,
            (int)CameraMouseInputType.All, (int)CameraMovementType.Towars, (int)UnityStandardAssets.ImageEffects.LensflareStyle34.Combined,
            (int)UnityStandardAssets.ImageEffects.TweakMode34.Complex });
    }
}
