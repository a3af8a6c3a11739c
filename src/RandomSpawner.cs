/*
 * Drops toy prefabs at random positions and rotations. Start creates a small random batch, and
 * Update then keeps starting SpawnRandom, which creates one random toy and holds isSpawnOK false
 * for three seconds so that spawns come at most one per wait. Every spawn method adds to
 * currentNumberOfAnimals, and once that count passes 12, Update clears moreSpawns and no more toys
 * are made. The tank is reachable only through SpawnRandom.
 */
using UnityEngine;
using System.Collections;

public class RandomSpawner : MonoBehaviour {

    /// <summary>
    /// Seven prefabs, one per spawn method; Start never spawns the tank.
    /// </summary>
    public Rigidbody bear;
    public Rigidbody unicorn;
    public Rigidbody cat;
    public Rigidbody hippo;
    public Rigidbody pony;
    public Rigidbody skunk;
    public Rigidbody tank;
    /// <summary>
    /// Counts every toy this spawner has created, from Start and from SpawnRandom; it only ever
    /// goes up, so destroyed toys still count.
    /// </summary>
    private int currentNumberOfAnimals;
    /// <summary>
    /// False while a SpawnRandom call is in its three-second wait, which keeps Update from starting
    /// another spawn.
    /// </summary>
    private bool isSpawnOK = true;
    /// <summary>
    /// Set to false by Update once the counter passes 12; nothing sets it back.
    /// </summary>
    private bool moreSpawns = true;


    void Start () {
        // Random.Range(0, 3) is drawn again at every test, so the bound shifts: at i = 0 the loop
        // goes on with odds 2/3 (a draw of 1 or 2), at i = 1 only on a draw of 2, and at i = 2 it
        // always stops, giving zero to two bears.
        for (int i = 0; i < Random.Range(0, 3); i++) {
            SpawnBear();
        }
        // With Range(0, 2) the test at i = 0 passes only on a draw of 1 and at i = 1 can never
        // pass, so this loop and the ones below spawn zero or one toy each.
        for (int i = 0; i < Random.Range(0, 2); i++) {
            SpawnUnicorn();
        }
        for (int i = 0; i < Random.Range(0, 2); i++) {
            SpawnCat();
        }
        for (int i = 0; i < Random.Range(0, 2); i++) {
            SpawnHippo();
        }
        for (int i = 0; i < Random.Range(0, 2); i++) {
            SpawnPony();
        }
        for (int i = 0; i < Random.Range(0, 2); i++) {
            SpawnSkunk();
        }


    }

    void Update () {
        if (moreSpawns && isSpawnOK) {
            // The coroutine runs synchronously up to its first yield, so isSpawnOK is already
            // false when this call returns and the next frame does not start a second spawn.
            StartCoroutine(SpawnRandom());
        }
        // The limit is checked after the spawn has counted, so spawning stops once the counter
        // passes 12. Counts from Start are included.
        if (currentNumberOfAnimals > 12) {
            moreSpawns = false;
        }
    }

    void SpawnBear () {
        // Position is drawn from a box: x from -6 to 5.5, y from 10 to 55.5 (the int 10 is
        // promoted to float), z from -7.5 to 5.5; every spawn method uses this same box.
        Vector3 spawnPosition = new Vector3(Random.Range(-6.0f, 5.50f), Random.Range(10, 55.50f), Random.Range(-7.50f, 5.50f));
        Instantiate(bear, spawnPosition, Random.rotation);
        currentNumberOfAnimals = currentNumberOfAnimals + 1;
    }

    void SpawnUnicorn () {
        Vector3 spawnPosition = new Vector3(Random.Range(-6.0f, 5.50f), Random.Range(10, 55.50f), Random.Range(-7.50f, 5.50f));
        Instantiate(unicorn, spawnPosition, Random.rotation);
        currentNumberOfAnimals = currentNumberOfAnimals + 1;
    }

    void SpawnCat () {
        Vector3 spawnPosition = new Vector3(Random.Range(-6.0f, 5.50f), Random.Range(10, 55.50f), Random.Range(-7.50f, 5.50f));
        Instantiate(cat, spawnPosition, Random.rotation);
        currentNumberOfAnimals = currentNumberOfAnimals + 1;
    }

    void SpawnHippo () {
        Vector3 spawnPosition = new Vector3(Random.Range(-6.0f, 5.50f), Random.Range(10, 55.50f), Random.Range(-7.50f, 5.50f));
        Instantiate(hippo, spawnPosition, Random.rotation);
        currentNumberOfAnimals = currentNumberOfAnimals + 1;
    }

    void SpawnPony () {
        Vector3 spawnPosition = new Vector3(Random.Range(-6.0f, 5.50f), Random.Range(10, 55.50f), Random.Range(-7.50f, 5.50f));
        Instantiate(pony, spawnPosition, Random.rotation);
        currentNumberOfAnimals = currentNumberOfAnimals + 1;
    }

    void SpawnSkunk () {
        Vector3 spawnPosition = new Vector3(Random.Range(-6.0f, 5.50f), Random.Range(10, 55.50f), Random.Range(-7.50f, 5.50f));
        Instantiate(skunk, spawnPosition, Random.rotation);
        currentNumberOfAnimals = currentNumberOfAnimals + 1;
    }

    void SpawnTank () {
        Vector3 spawnPosition = new Vector3(Random.Range(-6.0f, 5.50f), Random.Range(10, 55.50f), Random.Range(-7.50f, 5.50f));
        Instantiate(tank, spawnPosition, Random.rotation);
        currentNumberOfAnimals = currentNumberOfAnimals + 1;
    }

    /// <summary>
    /// Random.Range(0, 7) yields 0 through 6, one for each of the seven toys.
    /// </summary>
    IEnumerator SpawnRandom () {
        int r = Random.Range(0, 7);
        if (r == 0) {
            SpawnBear();
            // The flag is lowered only after the toy exists and raised again three seconds later;
            // every branch repeats this pattern with its own prefab.
            isSpawnOK = false;
            yield return new WaitForSeconds(3);
            isSpawnOK = true;
        }
        else if (r == 1) {
            SpawnUnicorn();
            isSpawnOK = false;
            yield return new WaitForSeconds(3);
            isSpawnOK = true;
        }
        else if (r == 2) {
            SpawnCat();
            isSpawnOK = false;
            yield return new WaitForSeconds(3);
            isSpawnOK = true;
        }
        else if (r == 3) {
            SpawnHippo();
            isSpawnOK = false;
            yield return new WaitForSeconds(3);
            isSpawnOK = true;
        }
        else if (r == 4) {
            SpawnPony();
            isSpawnOK = false;
            yield return new WaitForSeconds(3);
            isSpawnOK = true;
        }
        else if (r == 5) {
            SpawnSkunk();
            isSpawnOK = false;
            yield return new WaitForSeconds(3);
            isSpawnOK = true;
        }
        else if (r == 6) {
            SpawnTank();
            isSpawnOK = false;
            yield return new WaitForSeconds(3);
            isSpawnOK = true;
        }
    }

}
