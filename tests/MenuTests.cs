/*
 * Tests the menu scenes: the splash fading and loading the preloader, the title clearing prefs and
 * laying itself out by the screen width, the menu toggle surviving loads and quitting after a
 * delay, and saved or completed levels unlocking menu entries.
 */
using UnityEngine;
using Xunit;

public class MenuTests : World {

    [Fact]
    public void TheSplashFadesToWhiteThenLoadsThePreloaderOrAtOnceOnAClick () {
        Host.Register("Splash", () => Shown<Splash>("Splash"));
        Host.Register("AssetPreloader", () => {});
        Host.Load("Splash");
        Renderer splash = GameObject.Find("Splash").GetComponent<Renderer>();
        // Thirty frames in, the splash is still black; within 2.2 seconds more it has faded fully
        // to white.
        Host.Step(30);
        Assert.Equal(Color.black, splash.material.color);
        Host.Wait(2.2f);
        Assert.Equal(Color.white, splash.material.color);
        // The preloader loads between 1.3 and 1.6 seconds after the fade ends.
        Host.Wait(1.3f);
        Assert.Equal("Splash", Application.loadedLevelName);
        Host.Wait(0.3f);
        Assert.Equal("AssetPreloader", Application.loadedLevelName);
        Host.Load("Splash");
        // A click skips the fade and loads the preloader at once.
        Click(10, 10);
        Assert.Equal("AssetPreloader", Application.loadedLevelName);
    }

    [Fact]
    public void TheTitleClearsThePrefsDrawsByTheWidthAndResetsTheMenu () {
        Listener menu = null;
        Host.Register("MainMenu", () => {
            menu = new GameObject("MenuControl").AddComponent<Listener>();
            new GameObject("Title").AddComponent<Title>().titleImage = new Texture2D();
        });
        PlayerPrefs.SetInt("LevelProgress", 3);
        Host.Load("MainMenu");
        Host.Step();
        Assert.False(PlayerPrefs.HasKey("LevelProgress"));
        // Loading the title clears LevelProgress, sets quality level 0 and sends the menu control
        // one message.
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.Equal(1, menu.heard);
        // The title image is half the screen wide: 512 at 1024 here and 384 at 768 after the turn
        // to portrait.
        Assert.Equal(new Rect(251, 0, 512, 238), GUI.drawn[0].rect);
        // Both buttons sit near the bottom of a 768-high screen, at 718 and 738.
        Assert.Equal(new Rect(479, 718, 240, 50), GUI.drawn[1].rect);
        Assert.Equal(new Rect(432, 738, 300, 50), GUI.drawn[2].rect);
        Host.Orient(DeviceOrientation.Portrait, 768, 1024);
        Host.Step();
        Assert.Equal(new Rect(189, 0, 384, 178), GUI.drawn[0].rect);
    }

    [Fact]
    public void TheMenuToggleShowsSwitchesSurvivesLoadsAndQuits () {
        MenuToggle toggle = null;
        Host.Register("MainMenu", () => {
            GameObject control = new GameObject("MenuControl");
            toggle = control.AddComponent<MenuToggle>();
            toggle.MenuObject = control.AddComponent<MenuManager>();
        });
        Host.Register("PlayRoom", () => {});
        Host.Load("MainMenu");
        Host.Step();
        Assert.True(toggle.MenuObject.enabled);
        toggle.ToggleMenu();
        Assert.False(toggle.MenuObject.enabled);
        Host.Orient(DeviceOrientation.Portrait, 768, 1024);
        // An orientation change leaves the hidden menu hidden.
        Host.Step();
        Assert.False(toggle.MenuObject.enabled);
        Host.Load("PlayRoom");
        // The toggle's object outlives the scene load.
        Assert.True(toggle);
        toggle.SendMessage("QuitGame");
        // QuitGame quits between 1.4 and 1.6 seconds after the message.
        Host.Wait(1.4f);
        Assert.False(Host.quit);
        Host.Wait(0.2f);
        Assert.True(Host.quit);
    }

    [Fact]
    public void SavedAndCompletedLevelsUnlockTheirEntriesAndNoneOutOfRange () {
        MenuWindow window = null;
        Host.Register("MainMenu", () => {
            window = new GameObject("Levels").AddComponent<MenuWindow>();
            window.Elements = new[] { new MenuElement(), new MenuElement(), new MenuElement() };
            new GameObject("Unlocker").AddComponent<LevelComplete>().levelWindow = window;
        });
        PlayerPrefs.SetInt("UnlockLevel", 2);
        Host.Load("MainMenu");
        Host.Step();
        // The saved UnlockLevel of 2 opens index 2 and leaves the first two locked.
        Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(window.Elements, e => e.isLocked));
        LevelComplete unlocker = GameObject.Find("Unlocker").GetComponent<LevelComplete>();
        unlocker.CompleteLevel(2);
        unlocker.UnlockLevel(3);
        unlocker.CompleteLevel(0);
        // Only index 1 has changed: the calls whose entry lies outside the three leave the array
        // as it was and throw nothing.
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(window.Elements, e => e.isLocked));
    }
}
