/*
 * Tests the sound hub: the soundboard always plays, cuts the clip and never repeats a line, other
 * lines are dropped while one plays, a fail silences lines until the reload, tutorials and their
 * interruptions play, and the volume is saved.
 */
using UnityEngine;
using Xunit;

public class VoiceTests : World {

    static AudioSource Audio => GameObject.Find("SoundHub").GetComponent<AudioSource>();

    [Fact]
    public void TheSoundboardAlwaysPlaysCutsTheClipAndNeverRepeatsIt () {
        Level();
        Voice.ToggleSoundBoard();
        for (int i = 0; i < 20; i++) {
            Voice.SayPoorKitty();
        }
        Assert.Equal(20, Played.Count);
        // Each of the 19 plays after the first stops the clip before it.
        Assert.Equal(19, Audio.stops);
        for (int i = 1; i < 20; i++) {
            Assert.NotEqual(Played[i - 1], Played[i]);
        }
    }

    [Fact]
    public void OutsideTheSoundboardALineWhileAnotherPlaysIsDropped () {
        Level();
        Voice.SayGoodNight();
        Voice.SayYeah();
        Assert.Single(Played);
        Host.Wait(0.3f);
        Voice.SayYeah();
        // StopSound cuts the playing line, so the next line is not dropped.
        Voice.StopSound();
        Voice.SayGoodNight();
        Assert.Equal(3, Played.Count);
    }

    [Fact]
    public void AFailedLevelSilencesTheLinesUntilTheReload () {
        Level();
        Voice.ToggleSoundBoard();
        Boss.SendMessage("Fail");
        // Between the fail and its reload only one line is heard.
        Voice.SayYeah();
        Voice.SayHello();
        Assert.Single(Played);
        Host.Step(2);
        Voice.SayYeah();
        Assert.Equal(2, Played.Count);
        // Outside the soundboard, a fail over a playing line reloads once the line is over.
        Voice.ToggleSoundBoard();
        Host.Step();
        GameObject before = Boss.gameObject;
        Voice.SayGoodNight();
        Boss.SendMessage("Fail");
        Host.Wait(0.5f);
        Assert.False(before);
    }

    [Fact]
    public void TutorialsInterruptionsAndWellDone () {
        Level();
        Voice.SayTutorial(0);
        // Tutorials 0 and 10 play nothing, and an interruption with no tutorial playing is silent.
        Voice.SayTutorial(10);
        Voice.TutInterrupt();
        Assert.Empty(Played);
        Voice.SayTutorial(9);
        Voice.StartCoroutine(Voice.SayWellDone());
        // The interruption cuts the level 9 tutorial, and the well-done line follows within 0.3
        // seconds.
        Voice.TutInterrupt();
        Assert.Equal("level9Tutorial", Played[0]);
        Assert.Matches("interruption", Played[1]);
        Host.Wait(0.3f);
        Assert.Equal("wellDone", Played[2]);
    }

    [Fact]
    public void TheVolumeIsAppliedSavedAndRestored () {
        Level();
        // The hub starts at 0.8; a hub made after the change reads 0.3 back.
        Assert.Equal(0.8f, Audio.volume);
        Voice.ChangeVolume(0.3f);
        Assert.Equal(0.3f, Audio.volume);
        SoundController next = Scenes.SoundHub();
        Host.Step();
        Assert.Equal(0.3f, next.audio.volume);
    }
}
