/*
 * Checks that the random spawner places toys at start, adds one every three seconds and stops once
 * the count passes twelve, with a tank among them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SpawnerTests : World {

    static int Toys () => Object.FindObjectsOfType(typeof(Rigidbody)).Length;

    [Fact]
    public void ToysAtStartThenOneEveryThreeSecondsUntilTheCountPassesTwelve () {
        // Seeded so that a 6, the tank, is drawn.
        UnityEngine.Random.seed = 2;
        Host.Register("MainMenu", () => {
            Stock(new GameObject("Spawner").AddComponent<RandomSpawner>());
        });
        Host.Load("MainMenu");
        Host.Step();
        int atStart = Toys() - 1;
        Host.Wait(2.9f);
        Assert.Equal(atStart + 1, Toys());
        Host.Wait(0.2f);
        Assert.Equal(atStart + 2, Toys());
        Host.Wait(40);
        Assert.Equal(13, Toys());
        Assert.NotEmpty(Tagged("Tank"));
    }
}
