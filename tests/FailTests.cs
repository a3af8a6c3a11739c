/*
 * Tests losing a level: a toy below the bed fails and reloads it, Easy and an already won level
 * don't fail, a toy below -10 destroys itself, leaving the bounds stops dragging and fails five
 * seconds on, and on Easy the bounds only make a toy sad while it is out.
 */
using UnityEngine;
using Xunit;

public class FailTests : World {

    [Fact]
    public void AToyBelowTheBedSaysOhNoAndReloadsTheLevel () {
        Level(("Bear", 0), ("Bear", 4));
        GameObject fallen = toys[0];
        fallen.transform.position = new Vector3(0, -2, 0);
        Host.Step();
        Assert.False(Part<HappyDisc>(fallen).enabled);
        Assert.Matches("ohNo|aww|mmm|dontWannaGoToBed", Played[0]);
        // Two frames on, the reload has replaced the fallen bear, and the new toys[0] stands at
        // height 0 again.
        Host.Step(2);
        Assert.False(fallen);
        Assert.Equal(0, toys[0].transform.position.y);
    }

    [Fact]
    public void NoFailOnEasyNorOnceWonAndBelowMinusTenAToyDestroysItself () {
        PlayerPrefs.SetString("Difficulty", "Easy");
        Level(("Bear", 0), ("Bear", 4));
        toys[0].transform.position = new Vector3(0, -2, 0);
        Host.Wait(0.5f);
        Assert.Empty(Played);
        toys[1].transform.position = new Vector3(4, -11, 0);
        Host.Step();
        Assert.True(toys[0]);
        Assert.False(toys[1]);
        Host.Reset();
        // Bears 1.2 apart win within the second, so the one line heard is the win, and the later
        // fall neither fails nor removes the bear.
        Level(("Bear", 0), ("Bear", 1.2f));
        Host.Wait(1);
        GameObject fallen = toys[0];
        fallen.transform.position = new Vector3(0, -2, 0);
        Host.Wait(0.5f);
        Assert.Single(Played);
        Assert.True(fallen);
    }

    [Fact]
    public void LeavingTheBoundsStopsDraggingAndFailsFiveSecondsLater () {
        Level(("Bear", 0), ("Bear", 4));
        Volume<OutOfBounds>(10);
        toys[0].transform.position = new Vector3(10, 0, 0);
        Host.Step();
        Assert.False(GameObject.Find("PlayerController").GetComponent<DragRigidbodyCustom>().enabled);
        Press(toys[1]);
        Assert.False(Animal(toys[1]).isSelected);
        Host.Wait(4.9f);
        Assert.Empty(Played);
        // The fail falls between 4.9 and 5.1 seconds after the toy left.
        Host.Wait(0.2f);
        Assert.Single(Played);
    }

    [Fact]
    public void OnEasyTheBoundsOnlyMarkTheToySadWhileOut () {
        PlayerPrefs.SetString("Difficulty", "Easy");
        Level(("Bear", 0), ("Bear", 4));
        Volume<OutOfBounds>(-10);
        Volume<InBounds>(10);
        toys[0].transform.position = new Vector3(-10.6f, 0, 0);
        toys[1].transform.position = new Vector3(-9.4f, 0, 0);
        Host.Step(2);
        Assert.False(Animal(toys[0]).isHappy);
        toys[0].transform.position = new Vector3(9.4f, 0, 0);
        toys[1].transform.position = new Vector3(10.6f, 0, 0);
        Host.Step(2);
        Assert.True(Animal(toys[0]).isHappy);
        Assert.True(GameObject.Find("PlayerController").GetComponent<DragRigidbodyCustom>().enabled);
    }
}
