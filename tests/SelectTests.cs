/*
 * Tests selection and throws: a press selects a toy and lights its sparkles, a hippo dragged onto
 * a toy throws it, harder for a tank and with a giggle on the tenth quick throw, and a cat leaps
 * when a selected toy or a tank reaches it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectTests : World {

    static float Sparkles (GameObject toy) => toy.transform.GetComponentInChildren(typeof(ParticleSystem)).particleSystem.emissionRate;
    static Vector3 Force (GameObject toy) => toy.GetComponent<Rigidbody>().force;

    [Fact]
    public void APressSelectsAToyAndDragsTheHippoIntoAThrow () {
        Level(("Hippo", 0), ("Bear", 4));
        Press(toys[0]);
        // A selected toy's sparkles emit at 8.47; selecting another toy drops them to 0.
        Assert.Equal(8.47f, Sparkles(toys[0]));
        Host.Move(Scenes.ScreenPoint(new Vector3(3.1f, 0, 0)));
        Host.Step(2);
        Host.Release();
        Assert.Equal(3.1f, toys[0].transform.position.x, 3);
        // Dragged to 3.1, next to the bear at 4, the hippo throws the bear upward with 1500.
        Assert.Equal(1500, Force(toys[1]).y);
        Press(toys[1]);
        Assert.Equal(0, Sparkles(toys[0]));
        Assert.True(Animal(toys[1]).isSelected);
    }

    [Fact]
    public void TheHippoThrowsATankHarderAndGigglesPastNineThrowsASecond () {
        Level(("Hippo", 0), ("Tank", 4), ("Bear", 8));
        Voice.ToggleSoundBoard();
        Press(toys[0]);
        Host.Release();
        toys[0].transform.position = new Vector3(3.1f, 0, 0);
        Host.Step();
        // A tank gets 450000, 300 times the bear's 1500.
        Assert.Equal(450000, Force(toys[1]).y);
        Assert.Matches("BiggenBottem|boom|BigBottom", Played.Single());
        // Each step moves the hippo next to the other toy in turn, the tank at 4 and the bear at
        // 8, so throws 2 to 10 come one frame apart; only the tenth giggles.
        for (int throws = 2; throws <= 10; throws++) {
            toys[0].transform.position = new Vector3(throws % 2 == 0 ? 7.1f : 3.1f, 0, 0);
            Host.Step();
            Assert.Equal(throws == 10, Played.Last().StartsWith("giggle"));
        }
    }

    [Fact]
    public void TheCatLeapsFromASelectedToyAndFromATankWhileNotSelected () {
        Level(("Cat", 0), ("Bear", 4), ("Tank", 8));
        Voice.ToggleSoundBoard();
        Press(toys[1]);
        Host.Release();
        toys[1].transform.position = new Vector3(1, 0, 0);
        Host.Step();
        // The bear dropped at 1, beside the cat, makes the cat leap with 4500.
        Assert.Equal(4500, Force(toys[0]).y);
        Assert.Matches("ScaredyCat|PoorKitty|OkKitty|meow", Played.Single());
        Press(toys[0]);
        Host.Release();
        toys[0].transform.position = new Vector3(7, 0, 0);
        Host.Step();
        // With the cat itself selected, reaching the tank at 8 still gives 4500.
        Assert.Equal(4500, Force(toys[0]).y);
        toys[0].transform.position = new Vector3(4, 0, 0);
        Press(toys[1]);
        Host.Release();
        toys[0].transform.position = new Vector3(7, 0, 0);
        Host.Step();
        // With the bear selected instead, the cat, not selected, reaching the tank gets 9000,
        // twice as much.
        Assert.Equal(9000, Force(toys[0]).y);
    }

    [Fact]
    public void InThePlayRoomATankDroppedOnACatMakesItJump () {
        PlayRoomScene();
        room.SpawnCat();
        room.SpawnTank();
        GameObject cat = Tagged("Cat").Single();
        GameObject tank = Tagged("Tank").Single();
        cat.transform.position = new Vector3(0, 0, 0);
        tank.transform.position = new Vector3(5, 0, 0);
        Host.Step();
        tank.transform.position = new Vector3(0.5f, 0, 0);
        Host.Step();
        // The tank moved to within 0.5 of the cat makes the cat leap with 4500.
        Assert.Equal(4500, Force(cat).y);
    }
}
