/*
 * Tests the free-play room's add and remove buttons for seven kinds, the cap of fifteen toys and
 * the menu hiding.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayRoomTests : World {

    [Fact]
    public void SevenAddAndRemoveButtonsUpToFifteenToysAndTheMenuHides () {
        PlayRoomScene();
        string[] kinds = { "Bear", "Unicorn", "Cat", "Hippo", "Pony", "Skunk", "Tank" };
        for (int k = 0; k < 7; k++) {
            // Add buttons sit 80 pixels apart from x 292 on row 120, one for each kind in the
            // order of kinds; remove buttons are on row 200.
            Click(292 + 80 * k, 120);
        }
        Assert.All(kinds, kind => Assert.Single(Tagged(kind)));
        GameObject bear = Tagged("Bear")[0];
        Assert.Equal("Bear(Clone)", bear.name);
        Assert.Equal(5, bear.transform.position.y);
        Assert.InRange(bear.transform.position.x, -6, 5.5f);
        Assert.InRange(bear.transform.position.z, -7.5f, 5.5f);
        Click(292, 200);
        Assert.Empty(Tagged("Bear"));
        // With no bear left, removing one changes nothing, so 9 more make 15 and the cap.
        Click(292, 200);
        for (int i = 0; i < 9; i++) {
            Click(292, 120);
        }
        Click(372, 120);
        Assert.Equal(9, Tagged("Bear").Length);
        Assert.Single(Tagged("Unicorn"));
        Click(372, 200);
        Click(372, 120);
        Assert.Single(Tagged("Unicorn"));
        // A click at (520, 50) hides the menu, so the remove click does nothing and a Show button
        // is drawn; a second click brings the menu back.
        Click(520, 50);
        Click(292, 200);
        Assert.Equal(9, Tagged("Bear").Length);
        Assert.Contains(GUI.drawn, drawn => "Show".Equals(drawn.content));
        Click(520, 50);
        Click(292, 200);
        Assert.Equal(8, Tagged("Bear").Length);
    }
}
