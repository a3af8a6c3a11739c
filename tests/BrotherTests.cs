/*
 * Checks that tanks keep every toy sad and the level unwon until each tank falls below the bed or
 * leaves the bounds; each tank that goes plays one line, and the level is won once both are gone.
 */
using UnityEngine;
using Xunit;

public class BrotherTests : World {

    [Fact]
    public void TanksKeepEveryToySadUntilTheyFallOrLeaveTheBounds () {
        Level(("Bear", 0), ("Bear", 1.2f), ("Tank", 6), ("Tank", 9));
        Host.Wait(1);
        Assert.False(Animal(toys[0]).isHappy);
        Assert.False(Boss.isLevelWon);
        toys[2].transform.position = new Vector3(6, -2, 0);
        Host.Step();
        Assert.Matches("yeah|getOuttaHere|getOffMyBed", Played[0]);
        Host.Wait(1);
        Assert.False(Boss.isLevelWon);
        Volume<OutOfBounds>(9);
        Host.Wait(1);
        Assert.Matches("yeah|getOuttaHere|getOffMyBed", Played[1]);
        Assert.True(Boss.isLevelWon);
    }
}
