using System.Linq;
using UnityEngine;
using Xunit;

public class PlayRoomTests : World {

    [Fact]
    public void BearButtonDropsABearAboveTheBed () {
        PlayRoomScene();
        Click(292, 120);
        GameObject bear = Tagged("Bear").Single();
        Assert.Equal("Bear(Clone)", bear.name);
        Assert.Equal(5, bear.transform.position.y);
        Assert.InRange(bear.transform.position.x, -6, 5.5f);
        Assert.InRange(bear.transform.position.z, -7.5f, 5.5f);
    }
}
