/*
 * xUnit checks of the settings scripts, driven through the example Scene. Play restarts the scene,
 * clears the analytics and ad-bridge logs, replays space-separated actions and returns the state
 * line that most assertions search. The GGManager tests skip Play and call GGManager directly. The
 * shared "Engine" collection keeps these tests from running in parallel with each other, since the
 * engine, PlayerPrefs and both logs are static.
 */
using System.IO;
using System.Linq;
using GameAnalyticsSDK;
using org.roid.sharp;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class GameTests
{
    Scene scene;

    // A new start, then the actions as the example takes them.
    string Play(string actions = "")
    {
        scene = Scene.Start();
        GameAnalytics.Events.Clear();
        // The logs are cleared after Start, so events from the start-up frame don't count.
        ILBridge.Calls.Clear();
        // An empty string splits into one empty word, which Play skips as unknown without running
        // a frame.
        scene.Play(actions.Split(' '), TextWriter.Null);
        return scene.State();
    }

    // Each control shows its setting, and a new start loads it with Save and Reset hidden.
    [Theory]
    [InlineData("sfx 0.6", "sfx 0.6 volume 0.6 |")]
    [InlineData("sfx 0", "sfx 0 volume 0 |")]
    [InlineData("vfx 1 vfx 0.2", "vfx 0 VFXlow")]
    [InlineData("vfx 1 vfx 0.4", "vfx 0.5 VFXmid")]
    [InlineData("vfx 0 vfx 0.9", "vfx 1 VFXhight")]
    [InlineData("shadow 1 shadow 0.4", "shadow 0 shadowlow")]
    [InlineData("shadow 0 shadow 0.6", "shadow 1 shadowhight")]
    [InlineData("left off left on", "left 1 right 0")]
    [InlineData("left on left off", "left 0 right 1")]
    public void ControlsShowAndSaveTheirSetting(string actions, string state)
    {
        // Each case first moves the control to the far side. The second move then changes the
        // value and raises onValueChanged, even if a saved value already matched.
        Assert.Contains(state, Play(actions));
        // A fresh scene with no actions, so the setting must come back from PlayerPrefs.
        Assert.Contains(state, Play());
        Assert.False(scene.Settings.SaveBTN.gameObject.activeSelf || scene.Settings.ResdataBTN.gameObject.activeSelf);
    }

    // Analytics events and ad requests.
    [Theory]
    [InlineData("sfx 0.5 sfx 0", "SetBt:Sound GameFlow:x SetBt:Sound")]
    [InlineData("left off left on left off", "SetBt:Controlmode")]
    [InlineData("vfx 0.5 shadow 0", "SetBt:Effects SetBt:Shadow")]
    [InlineData("language", "SetBt:Language")]
    [InlineData("open", "Click:Set mediaLoadInter mediaLoadBanner")]
    public void InputIsReported(string actions, string events)
    {
        Play(actions);
        // In the joined string, analytics events come before bridge calls, whatever order they
        // happened in.
        Assert.Equal(events, string.Join(" ", GameAnalytics.Events.Concat(ILBridge.Calls)));
    }

    // Panels shown and hidden.
    [Theory]
    [InlineData("open", "settings 1 interactable True")]
    [InlineData("language", "language 1")]
    [InlineData("open close", "settings 0 interactable False")]
    [InlineData("open language back", "1 interactable True | language 0")]
    [InlineData("open language back back", "0 interactable False | language 0")]
    public void PanelsShowAndHide(string actions, string state)
    {
        // For "open language back", the back key closes only the newer language panel; a second
        // back is expected to close settings too.
        Assert.Contains(state, Play(actions));
    }

    [Fact]
    public void SaveInfoTextClearsAfterFiveSeconds()
    {
        Play();
        scene.Settings.SaveInfoText("Saved");
        // Engine.time carries over between scenes, so only the frame lengths matter: the text must
        // survive 4.9 seconds and be gone after 5.1.
        Engine.Frame(4.9f);
        Assert.Equal("Saved", scene.Settings.SaveInfo.text);
        Engine.Frame(0.2f);
        Assert.Equal("", scene.Settings.SaveInfo.text);
    }

    [Fact]
    public void FontMgrInstanceIsTheOnePlacedInTheScene()
    {
        // Its Awake runs inside AddComponent, so Instance should be this very object.
        FontMgr fonts = new GameObject("FontMgr").AddComponent<FontMgr>();
        Assert.Same(fonts, FontMgr.Instance);
    }

    [Theory]
    [InlineData(2, 120, 280)]
    [InlineData(3, 220, 380)]
    [InlineData(6, 320, 480)]
    [InlineData(1, 1000, 1000)]
    public void ShowAdAsksForAnInterstitialByItsChance(int num, int low, int high)
    {
        ILBridge.Calls.Clear();
        // Random draws vary per run, so the count of 1000 calls is checked against a band; num 1
        // expects a request on every call.
        for (int i = 0; i < 1000; i++)
            GGManager.showAD(num);
        Assert.InRange(ILBridge.Calls.Count, low, high);
    }

    [Fact]
    public void GetwudianAsksTheBridgeOnceAndKeepsItsFlag()
    {
        ILBridge.Calls.Clear();
        ILBridge.MediaFlag = 7;
        // isFirst is reset so the first call asks the bridge; the second call must reuse the
        // stored 7 without asking again.
        GGManager.isFirst = true;
        GGManager.getwudian();
        GGManager.getwudian();
        Assert.Equal("getMediaFlag", Assert.Single(ILBridge.Calls));
        Assert.Equal(7, GGManager.wudian);
    }

    [Fact]
    public void ShowBannerAsksForABanner()
    {
        ILBridge.Calls.Clear();
        GGManager.showBanner();
        Assert.Equal("mediaLoadBanner", Assert.Single(ILBridge.Calls));
    }
}
