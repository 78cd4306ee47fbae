/*
 * Drives the example host from xUnit: each test feeds words to Example.Main or Example.Apply, runs
 * frames through Engine and checks objects, PlayerPrefs, static fields and GUI buttons. Main runs
 * three seconds of frames after each word once a scene exists, while Apply followed by Engine.Run
 * lets a test count frames itself at 0.02 s each. Example's scene and script list and the engine's
 * objects are static, so a later Main call in a test keeps working on the scene built before. The
 * constructor resets PlayerPrefs and the volume before each test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test a job of ../shared/JOBS.md, through the example's scenes, then the branches they rest on.</summary>
public class JobTests
{
    public JobTests()
    {
        PlayerPrefs.DeleteAll();
        AudioListener.volume = 1;
    }

    /// <summary>
    /// First throws when no object has the name, which fails the test.
    /// </summary>
    static GameObject Find(string name) => Engine.objects.First(o => o.name == name);

    static bool Shown(string name) => Find(name).activeSelf;

    static string SpriteOf(string name) => Find(name).GetComponent<Image>().sprite.name;

    static T Script<T>() => Engine.objects.Select(o => o.GetComponent<T>()).First(s => s != null);

    [Fact]
    public void SelectResetsTheChoiceShowsOwnedSlotsAndStoresAnOwnedFighter()
    {
        // The pla1=9 stored beforehand is reset to 0 by the select scene, and after pirate7=1,
        // k[7] is 1 and slot8 still shows pirate8, so key pirate7 matches the eighth slot.
        Example.Main(new[] { "pirate7=1", "pla1=9", "select" });
        Assert.Equal(0, PlayerPrefs.GetInt("pla1"));
        Assert.Equal(1, Script<PlayerPossi>().k[7]);
        Assert.Equal("pirate8", SpriteOf("slot8"));
        Assert.Equal("locked", SpriteOf("slot9"));
        Example.Main(new[] { "con8" });
        Assert.Equal(8, PlayerPrefs.GetInt("pla1"));
    }

    [Fact]
    public void SelectTakesFreeFightersKeepsTheChoiceOnALockedOneAndLeavesSlotsBelowN()
    {
        // With n set to 2 by Build, slot2 keeps its pirate2 sprite while slot3 shows locked, and
        // con3 is still stored as the choice.
        Example.Main(new[] { "select", "con3", "con20" });
        Assert.Equal(3, PlayerPrefs.GetInt("pla1"));
        Assert.Equal("pirate2", SpriteOf("slot2"));
        Assert.Equal("locked", SpriteOf("slot3"));
    }

    [Fact]
    public void ShopShowsThePirateAndItsBuyButtonWhileNotOwned()
    {
        Example.Main(new[] { "shop", "con8" });
        Assert.Equal("pirate8", SpriteOf("Anhh"));
        // The price comes from GiaCa[7] = 1000 × 8.
        Assert.Equal("8000 K", Find("Gia").GetComponent<Text>().text);
        Assert.Equal(8, PlayerPrefs.GetInt("buy"));
        Assert.True(Shown("Buyyy"));
        // Storing pirate7 while the eighth pirate is selected hides Buyyy within the next three
        // seconds of frames.
        Example.Main(new[] { "pirate7=1" });
        Assert.False(Shown("Buyyy"));
    }

    [Fact]
    public void BuyingTakesThePriceSavesTheGoldAndMarksThePirateOwned()
    {
        Example.Main(new[] { "shop", "con3", "Buyy" });
        // The seeded 1000000 less GiaCa[2] = 3000; buying index 2 stores key pirate2.
        Assert.Equal(997000, PlayerPrefs.GetInt("golddd"));
        Assert.Equal("Gold: 997000", Find("score").GetComponent<Text>().text);
        Assert.Equal(1, PlayerPrefs.GetInt("pirate2"));
        Assert.False(Shown("Tho"));
        Assert.False(Shown("Buyyy"));
        Assert.False(Shown("Kodu"));
    }

    [Fact]
    public void BuyingWithTooLittleGoldShowsKoduAndTakesNothing()
    {
        // golddd is already stored as 1 when the shop starts, so no million is seeded and 1 is
        // below the 3000 price.
        Example.Main(new[] { "golddd=1", "shop", "con3", "Buyy" });
        Assert.True(Shown("Kodu"));
        Assert.True(Shown("Tho"));
        Assert.Equal(1, PlayerPrefs.GetInt("golddd"));
        Assert.Equal(0, PlayerPrefs.GetInt("pirate2"));
    }

    [Fact]
    public void GoldIsSeededOnAFirstRunAndShownEveryFrame()
    {
        Example.Main(new[] { "shop" });
        Assert.Equal(1000000, PlayerPrefs.GetInt("golddd"));
        Assert.Equal("Gold: 1000000", Find("score").GetComponent<Text>().text);
        // The text follows a new stored value within the next frames.
        Example.Main(new[] { "golddd=250" });
        Assert.Equal("Gold: 250", Find("score").GetComponent<Text>().text);
    }

    [Fact]
    public void FightSpawnsTheChosenFighterAndExtrasThenItsControls()
    {
        // Apply alone runs no frames, so the test counts them: 0.1 s is 5 frames, then 0.3 s in
        // all is 15.
        foreach (string word in new[] { "pla1=5", "pla11=2", "pla111=0", "fight" })
        {
            Example.Apply(word);
        }
        Engine.Run(0.1);
        Assert.DoesNotContain(Engine.objects, o => o.name.EndsWith("(Clone)"));
        Engine.Run(0.2);
        var fighter = Find("fighter5(Clone)").transform.position;
        // The copy takes Sum's x and y and keeps the fighter prefab's z of -1.
        Assert.Equal((10f, -2f, -1f), (fighter.x, fighter.y, fighter.z));
        Assert.Equal(-2f, Find("extra2(Clone)").transform.position.z);
        // pla11=2 spawns the one extra, extra2.
        Assert.Single(Engine.objects, o => o.name.StartsWith("extra"));
        // No controls after 2.1 s in all; at 2.3 s controls5 appears at its prefab's own place, x
        // 5 and y -4.
        Engine.Run(1.8);
        Assert.DoesNotContain(Engine.objects, o => o.name.StartsWith("controls"));
        Engine.Run(0.2);
        var controls = Find("controls5(Clone)").transform.position;
        Assert.Equal((5f, -4f), (controls.x, controls.y));
    }

    [Fact]
    public void CameraFollowsTheFighterWithinTheStage()
    {
        Example.Main(new[] { "pla1=1", "fight" });
        var camera = Find("Camera").transform.position;
        // With the fighter at x 10 the camera stops at 6; a fighter moved to x 3 is followed
        // exactly.
        Assert.Equal((6f, 0f, -10f), (camera.x, camera.y, camera.z));
        Example.Main(new[] { "pla=3" });
        Assert.Equal(3f, Find("Camera").transform.position.x);
    }

    [Fact]
    public void FightStartsAtFullHealthAndEndsTwoSecondsAfterHealthRunsOut()
    {
        // Mau is static and survives other tests; the hidden thoat after the first three seconds
        // shows the fight put health back from MauBegin.
        HealthPla.Mau = 0;
        Example.Main(new[] { "pla1=1", "fight" });
        Assert.False(Shown("thoat"));
        // No active object in the fight scene carries the tag Mau, so this sets HealthPla.Mau.
        Example.Apply("Mau=0");
        Engine.Run(1);
        Assert.False(Shown("thoat"));
        // thoat appears between 1 s and 2.1 s after health reaches 0.
        Engine.Run(1.1);
        Assert.True(Shown("thoat"));
    }

    [Fact]
    public void PauseMenuShowsHidesTogglesSoundAndLeaves()
    {
        Example.Main(new[] { "multi", "Dung" });
        Assert.True(Shown("PauMeenu"));
        Example.Main(new[] { "Tipp", "Audioo" });
        Assert.False(Shown("PauMeenu"));
        Assert.Equal(0f, AudioListener.volume);
        // VeMain loads the scene named by pause.tenn, "select", which Press builds at once.
        Example.Main(new[] { "Audioo", "VeMain" });
        Assert.Equal(1f, AudioListener.volume);
        Assert.NotNull(Script<PlayerPossi>());
    }

    [Fact]
    public void SoundStaysWhereTheNetworkViewIsNotMine()
    {
        Example.Main(new[] { "multi" });
        Script<PauMulti>().GetComponent<NetworkView>().isMine = false;
        Example.Main(new[] { "Audioo" });
        Assert.Equal(1f, AudioListener.volume);
    }

    [Fact]
    public void ResultShowsTheWinnerAfterASecondThenTheExitPanel()
    {
        Example.Main(new[] { "multi" });
        // Moves the Mau1 marker from x 1 to 0; Hwin shows between 0.9 s and 1.1 s later, and thoat
        // about a second after that.
        Example.Apply("Mau1=0");
        Engine.Run(0.9);
        Assert.False(Shown("Hwin"));
        Engine.Run(0.2);
        Assert.True(Shown("Hwin"));
        Assert.False(Shown("Jwin"));
        Assert.False(Shown("thoat"));
        Engine.Run(1);
        Assert.True(Shown("thoat"));
    }

    [Fact]
    public void ResultShowsTheOtherWinnerOrNoneWhenBothAreDown()
    {
        Example.Main(new[] { "multi", "Mau=-1" });
        Assert.True(Shown("Jwin"));
        Assert.False(Shown("Hwin"));
        // Rebuilding multi puts both markers back at x 1 before both are moved.
        foreach (string word in new[] { "multi", "Mau=-1", "Mau1=-1" })
        {
            Example.Apply(word);
        }
        Engine.Run(3);
        Assert.False(Shown("Hwin") || Shown("Jwin"));
        Assert.True(Shown("thoat"));
    }

    [Fact]
    public void ScreenButtonFollowsTheScreenSize()
    {
        Example.Main(new[] { "pla1=1", "fight" });
        var (rect, text) = Assert.Single(GUI.buttons);
        // The rectangle is a fixed share of the screen: 960 = 1920 / 2, 135 = 1080 / 8, 640 = 1920
        // / 3, 108 = 1080 / 10.
        Assert.Equal(("VCL", 960f, 135f, 640f, 108f), (text, rect.x, rect.y, rect.width, rect.height));
        (Screen.width, Screen.height) = (1280, 720);
        // One frame redraws the buttons at the new size: 1280 / 2 = 640, 720 / 8 = 90 and 720 / 10
        // = 72.
        Engine.Run(0.02);
        rect = Assert.Single(GUI.buttons).rect;
        Assert.Equal((640f, 90f, 72f), (rect.x, rect.y, rect.height));
    }
}
