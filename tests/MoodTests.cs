/*
 * Tests how toys choose their mood: detectors that touch make neighbours happy and turn their
 * discs green, each kind keeps its own rules for neighbours, only the selected toy speaks, and the
 * colorblind marker shows only with the pref on and the toy sad.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MoodTests : World {

    [Fact]
    public void BearsWhoseDetectorsTouchTurnHappyAndTheirDiscsGreen () {
        Level(("Bear", 0), ("Bear", 3));
        Assert.Equal(new Color(1, 0, 0, 0.5f), Part<HappyDisc>(toys[0]).material.color);
        // Moved to 1.2 apart, the bears' detectors touch and both turn happy.
        toys[1].transform.position = new Vector3(1.2f, 0, 0);
        Host.Step();
        foreach (GameObject bear in toys) {
            Assert.True(Animal(bear).isHappy);
            Assert.Equal(new Color(0, 1, 0, 0.5f), Part<HappyDisc>(bear).material.color);
        }
    }

    [Fact]
    public void OnlyTheSelectedToySpeaksWhenItsMoodChanges () {
        Level(("Bear", 0), ("Bear", 3));
        Voice.ToggleSoundBoard();
        // Pressing selects toys[0]; toys[1] is moved while it is not selected.
        Press(toys[0]);
        toys[1].transform.position = new Vector3(1.2f, 0, 0);
        Host.Wait(0.2f);
        Assert.Equal(2, Played.Count);
        Assert.Matches("loveBears|loveToLove", Played[0]);
        Assert.Matches("ute|loveMyAnimals", Played[1]);
    }

    [Fact]
    public void EachKindsNeighbourRulesDecideItsMood () {
        Level(("Skunk", -1.2f), ("Bear", 0), ("Bear", 1.2f),
              ("Unicorn", 6), ("Unicorn", 10), ("Cat", 11.2f),
              ("Skunk", 15), ("Skunk", 16.2f), ("Cat", 20), ("Hippo", 21.2f),
              ("Bear", 25), ("Bear", 26.2f), ("Bear", 27.4f));
        Host.Step();
        // A bad neighbour beats a good one; a unicorn is happy alone and picky; skunks mind skunks only.
        bool[] happy = { true, false, true, true, false, true, false, false, false, true, true, true, true };
        Assert.Equal(happy, toys.Select(toy => Animal(toy).isHappy));
        // One contact ending takes away one entry: the middle bear keeps its other bear.
        toys[12].transform.position = new Vector3(40, 0, 0);
        Host.Step(2);
        Assert.True(Animal(toys[11]).isHappy);
        Assert.False(Animal(toys[12]).isHappy);
    }

    [Fact]
    public void TheColorblindMarkerShowsOnlyWithThePrefWhileSad () {
        PlayerPrefs.SetInt("Colorblind", 1);
        Level(("Bear", 0), ("Bear", 5), ("Bear", 6.2f));
        Host.Step();
        // Only the lone bear at 0 is sad, so only its marker shows; the bears at 5 and 6.2 are
        // happy.
        Assert.Equal(new[] { true, false, false }, toys.Select(toy => Part<ColorblindMode>(toy).enabled));
        PlayerPrefs.SetInt("Colorblind", 0);
        // With the pref off, the marker hides even though the bear stays sad.
        Host.Step();
        Assert.False(Part<ColorblindMode>(toys[0]).enabled);
    }
}
