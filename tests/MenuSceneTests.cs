/*
 * Checks the menu scene that Program builds on the stub engine. xUnit makes a new instance for
 * each test, so the constructor wipes the on-disk PlayerPrefs folder and rebuilds the scene before
 * every test. Each test then drives MenuHandler or InstrumentsManager and asserts on activeSelf,
 * Application.loadedLevel or MenuHandler's static flags. Program's fields and MenuHandler's
 * statics are shared between tests, so a test that sets a static flag puts it back.
 */
using UnityEngine;
using Xunit;
using static Program;

public class MenuSceneTests
{
    public MenuSceneTests()
    {
        // The folder is created first so that Delete(true) cannot throw on a fresh run, and each
        // test starts with no stored prefs.
        Directory.CreateDirectory("PlayerPrefs").Delete(true);
        StartMenuScene();
    }

    [Fact]
    public void LockedModesUnlockThroughTheVideoAndStayUnlocked()
    {
        Assert.True(menu.video_1.activeSelf && menu.video_2.activeSelf);
        menu.ModernPiano();
        Assert.Equal(2, Application.loadedLevel);
        menu.StudioPiano();
        Assert.Equal(1, Application.loadedLevel);
        Assert.False(MenuHandler.isClassic);
        menu.ClassicPiano();
        Assert.True(MenuHandler.isClassic);

        // The second build keeps the same PlayerPrefs folder, so this checks that the unlock
        // survives into a new menu.
        StartMenuScene();
        Assert.False(menu.video_1.activeSelf || menu.video_2.activeSelf);
    }

    [Fact]
    public void ReturnWithPlayMoreOpensThePianoModes()
    {
        MenuHandler.isPlayMore = true;
        StartMenuScene();
        // Reset right after Start has run, so later tests sharing the static field begin with
        // false.
        MenuHandler.isPlayMore = false;
        Assert.True(menu.piaonModes.activeSelf);
        Assert.False(menu.menuPanel.activeSelf);
    }

    [Fact]
    public void PanelButtonsShowTwoSecondsAfterWakeUpAndHideWithThePanel()
    {
        // Indices 0 and 2 follow the order in which Program parents closeBtn, instruments and
        // okBtn.
        var closeBtn = instruments.transform.GetChild(0).gameObject;
        var okBtn = instruments.transform.GetChild(2).gameObject;
        instruments.WakeUp();
        Assert.False(closeBtn.activeSelf || okBtn.activeSelf);
        // Waits longer than the two-second delay, because the stub's Invoke fires on another
        // thread.
        Thread.Sleep(2500);
        Assert.True(closeBtn.activeSelf && okBtn.activeSelf);
        instruments.gameObject.SetActive(false);
        Assert.False(closeBtn.activeSelf || okBtn.activeSelf);
    }
}
