/*
 * Fades this material from black to white, then loads AssetPreloader 1.5 seconds after it turns
 * white, or at once on a click.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {
	
	void Start () {
	}
	
	void Update () {
      // Lerp clamps t to 0..1, so the color stays black until 0.6 s and is white from 2.6 s on.
      renderer.material.color = Color.Lerp(Color.black, Color.white, Time.time/(2) - 0.3f);
      if (renderer.material.color == Color.white) {
          StartCoroutine(Advance());
      }
      if (Input.GetMouseButtonDown(0)) {
          AdvanceNow();
      }
	}

    IEnumerator Advance () {
        yield return new WaitForSeconds (1.5f);
        Application.LoadLevel("AssetPreloader");
    }

    void AdvanceNow () {
        Application.LoadLevel("AssetPreloader");
    }
}
