/*
 * Tests winning: all toys happy for half a second wins, plays a good-night line and saves
 * progress, only raised and capped at 5; a brief match doesn't win, an inactive sound hub is
 * turned back on, toys marked for the difficulty leave, and next, previous and replay keep the
 * field of view.
 */
using UnityEngine;
using Xunit;

public class WinTests : World {

    [Fact]
    public void AllHappyForHalfASecondSaysGoodNightAndSavesProgress () {
        Level(("Bear", 0), ("Bear", 1.2f));
        Listener gui = GameObject.Find("LevelGUI").AddComponent<Listener>();
        // Bears 1.2 apart are happy from the start; the win comes between 0.4 and 0.6 seconds
        // later.
        Host.Wait(0.4f);
        Assert.False(Boss.isLevelWon);
        Host.Wait(0.2f);
        Assert.True(Boss.isLevelWon);
        Assert.Matches("goodNight|nightNight|sweetDreams|yawn", Played[Played.Count - 1]);
        // Half a second after the win, the level GUI has had one message and progress is 1.
        Host.Wait(0.5f);
        Assert.Equal(1, gui.heard);
        Assert.Equal(1, PlayerPrefs.GetInt("LevelProgress"));
    }

    [Fact]
    public void ASoundHubInactiveAtStartIsActivated () {
        Scenes.Register(() => {
            Scenes.Level();
            // The hub is turned off right after the level is built, so finding it later shows the
            // level turned it back on.
            GameObject.Find("SoundHub").SetActive(false);
        });
        Host.Load("Level1");
        Host.Step();
        Assert.NotNull(GameObject.Find("SoundHub"));
    }

    [Fact]
    public void ABriefMatchDoesNotWin () {
        Level(("Bear", 0), ("Bear", 1.2f));
        Host.Wait(0.2f);
        // The match lasts only 0.2 seconds before the second bear leaves, less than the half
        // second a win needs.
        toys[1].transform.position = new Vector3(5, 0, 0);
        Host.Wait(1);
        Assert.False(Boss.isLevelWon);
    }

    [Fact]
    public void ProgressIsOnlyRaisedAndNeverPastFive () {
        PlayerPrefs.SetInt("LevelProgress", 3);
        Level(("Bear", 0), ("Bear", 1.2f));
        Host.Wait(1.5f);
        Assert.True(Boss.isLevelWon);
        // Saved progress 3 is above this level's 1, so it is kept.
        Assert.Equal(3, PlayerPrefs.GetInt("LevelProgress"));
        // The same level at build index 9 would be level 7.
        Host.Reset();
        // Registered ahead of the level, six scenes move it from build index 3 to 9.
        for (int i = 0; i < 6; i++) {
            Host.Register("Before" + i, () => {});
        }
        Level(("Bear", 0), ("Bear", 1.2f));
        Host.Wait(1.5f);
        Assert.Equal(9, Application.loadedLevel);
        Assert.Equal(5, PlayerPrefs.GetInt("LevelProgress"));
    }

    [Fact]
    public void ToysMarkedForTheDifficultyLeaveAndTheCountFollows () {
        foreach (string difficulty in new[] { "Easy", "Normal" }) {
            Host.Reset();
            PlayerPrefs.SetString("Difficulty", difficulty);
            GameObject marked = null;
            Scenes.Register(() => {
                Scenes.Level();
                GameObject bear = Scenes.Toy("Bear");
                Object.Instantiate(bear, new Vector3(0, 0, 0), Quaternion.identity);
                Object.Instantiate(bear, new Vector3(1.2f, 0, 0), Quaternion.identity);
                GameObject lone = Scenes.Toy("Bear");
                if (difficulty == "Easy") {
                    lone.AddComponent<DestroyOnEasy>();
                } else {
                    lone.AddComponent<DestroyOnNormal>();
                }
                marked = (GameObject)Object.Instantiate(lone, new Vector3(8, 0, 0), Quaternion.identity);
            });
            Host.Load("Level1");
            Host.Wait(1);
            // The marker that matches the difficulty removes the lone bear at 8, leaving the two
            // bears 1.2 apart, who win.
            Assert.False(marked);
            Assert.True(Boss.isLevelWon);
        }
    }

    [Fact]
    public void NextPreviousAndReplaySaveTheFieldOfViewAndLoadThatLevel () {
        Level(("Bear", 0));
        Host.Register("Level2", Scenes.Level);
        Camera.main.fieldOfView = 45;
        // NextLevel goes from index 3 to 4 and saves FOV 45; the new scene's camera is at 60,
        // which PreviousLevel saves.
        Boss.SendMessage("NextLevel");
        Host.Step();
        Assert.Equal(4, Application.loadedLevel);
        Assert.Equal(45, PlayerPrefs.GetFloat("FOV"));
        Boss.SendMessage("PreviousLevel");
        Host.Step();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(60, PlayerPrefs.GetFloat("FOV"));
        GameObject before = toys[0];
        Boss.SendMessage("ReplayLevel");
        Host.Step();
        Assert.Equal(3, Application.loadedLevel);
        // Replay reloads index 3, destroying the old toy and making a new one.
        Assert.False(before);
        Assert.True(toys[0]);
    }
}
