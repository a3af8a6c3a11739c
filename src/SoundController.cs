/*
 * Plays randomized voice lines on this object's AudioSource, one method per category of line, and
 * keeps the object alive across scene loads so its volume and flags persist. Each Say method picks
 * a clip index with Random.Range, re-rolls to avoid repeating the category's previous index, plays
 * the clip with PlayOneShot and starts SoundPlaying so isSoundPlaying stays true for the clip's
 * length. Most methods skip playing while that flag is set, unless sound-board mode is on; in that
 * mode they stop the current clip and play at once. SayOhNo can also mark the level as failed,
 * which silences the category methods until it reloads the scene.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Reads and writes the legacy audio property, so the GameObject needs an AudioSource for any
/// method here to play or stop sound.
/// </summary>
[System.Serializable]
public class SoundController : MonoBehaviour
{
	/// <summary>
	/// Inspector-assigned voice clips, grouped by the Say method that plays them. The index a
	/// method rolls maps to these in declaration order within its group, e.g. SayHello's 0 to 4 run
	/// from hello1 through hola1.
	/// </summary>
	public AudioClip hello1AmySound;
	public AudioClip hello2AmySound;
	public AudioClip hi1AmySound;
	public AudioClip hi2AmySound;
	public AudioClip hola1AmySound;
	public AudioClip goodNight1AmySound;
	public AudioClip goodNight2AmySound;
	public AudioClip goodNight3AmySound;
	public AudioClip nightNight1AmySound;
	public AudioClip nightNight2AmySound;
	public AudioClip sweetDreams1AmySound;
	public AudioClip sweetDreams2AmySound;
	public AudioClip yawn1AmySound;
	public AudioClip yawn2AmySound;
	public AudioClip ohNo1AmySound;
	public AudioClip ohNo2AmySound;
	public AudioClip ohNo3AmySound;
	public AudioClip aww1AmySound;
	public AudioClip aww2AmySound;
	public AudioClip aww3AmySound;
	public AudioClip mmm1AmySound;
	public AudioClip mmm2AmySound;
	public AudioClip mmm3AmySound;
	public AudioClip dontWannaGoToBed1AmySound;
	public AudioClip dontWannaGoToBed2AmySound;
	public AudioClip yeah1AmySound;
	public AudioClip yeah2AmySound;
	public AudioClip yeah3AmySound;
	public AudioClip getOuttaHere1AmySound;
	public AudioClip getOffMyBed1AmySound;
	public AudioClip getOffMyBed2AmySound;
	public AudioClip loveBears1AmySound;
	public AudioClip loveToLove1AmySound;
	public AudioClip loveToLove2AmySound;
	public AudioClip unicornsArePicky1AmySound;
	public AudioClip unicornsArePicky2AmySound;
	public AudioClip awwMrStinkyPants1AmySound;
	public AudioClip ewwMrStinkyPants1AmySound;
	public AudioClip ewwMrStinkyPants2AmySound;
	public AudioClip awwScaredyCat1AmySound;
	public AudioClip awwScaredyCat2AmySound;
	public AudioClip awwPoorKitty1AmySound;
	public AudioClip awwPoorKitty2AmySound;
	public AudioClip itsOkKitty1AmySound;
	public AudioClip itsOkKitty2AmySound;
	public AudioClip meow1AmySound;
	public AudioClip meow2AmySound;
	public AudioClip sillyPony1AmySound;
	public AudioClip mySillyPony1AmySound;
	public AudioClip mySillyPony2AmySound;
	public AudioClip whyArePoniesSilly1AmySound;
	public AudioClip whyArePoniesSilly2AmySound;
	public AudioClip heresMrBiggenBottem1AmySound;
	public AudioClip heresMrBiggenBottem2AmySound;
	public AudioClip heresMrBiggenBottem3AmySound;
	public AudioClip boom1AmySound;
	public AudioClip boom2AmySound;
	public AudioClip boom3AmySound;
	public AudioClip hesGotABigBottom1AmySound;
	public AudioClip hesGotABigBottom2AmySound;
	public AudioClip meanBrother1AmySound;
	public AudioClip meanBrother2AmySound;
	public AudioClip thatIsSoCute1AmySound;
	public AudioClip cute1AmySound;
	public AudioClip cute2AmySound;
	public AudioClip loveMyAnimals1AmySound;
	public AudioClip loveMyAnimals2AmySound;
	public AudioClip giggle1AmySound;
	public AudioClip giggle2AmySound;
	/// <summary>
	/// Chosen by SayTutorial's level argument, 1 through 9, one clip per level.
	/// </summary>
	public AudioClip level1Tutorial;
	public AudioClip level2Tutorial;
	public AudioClip level3Tutorial;
	public AudioClip level4Tutorial;
	public AudioClip level5Tutorial;
	public AudioClip level6Tutorial;
	public AudioClip level7Tutorial;
	public AudioClip level8Tutorial;
	public AudioClip level9Tutorial;
	/// <summary>
	/// TutInterrupt plays one of these at random when it cuts off a busy clip.
	/// </summary>
	public AudioClip interruption1;
	public AudioClip interruption2;
	public AudioClip interruption3;
	public AudioClip wellDone;
	
	/// <summary>
	/// True from the start of a clip until the SoundPlaying coroutine started for it finishes
	/// waiting. It is the gate most Say methods check before playing, and the condition SayOhNo and
	/// SayWellDone poll each frame.
	/// </summary>
	private bool isSoundPlaying;
	
	/// <summary>
	/// Index of the last clip played in each category, read by that category's re-roll loop so the
	/// same line never plays twice in a row. Each starts at -1, which no roll can return, so the
	/// first pick in a category is never re-rolled.
	/// </summary>
	private int lastHelloPlayed = -1;
	private int lastGoodNightPlayed = -1;
	private int lastOhNoPlayed = -1;
	private int lastYeahPlayed = -1;
	private int lastLoveBearsPlayed = -1;
	private int lastPoorKittyPlayed = -1;
	private int lastSillyPonyPlayed = -1;
	private int lastBiggenBottomPlayed = -1;
	private int lastMeanBrotherPlayed = -1;
	private int lastStinkyPantsPlayed = -1;
	private int lastUnicornsPlayed = -1;
	private int lastCutePlayed = -1;
	private int lastGigglePlayed = -1;
	/// <summary>
	/// Sound-board mode, flipped by ToggleSoundBoard. When true, a Say call cuts off the current
	/// clip instead of skipping, and the probability caps shrink to the clip count so a line always
	/// plays.
	/// </summary>
	private bool isSoundBoard;
	/// <summary>
	/// Set by SayOhNo on a failed level and cleared after the reload. While true, every category
	/// Say method returns at once; SayTutorial, TutInterrupt and SayWellDone do not check it.
	/// </summary>
	private bool isFailed;
	
	public virtual void Awake() {
		// Keeps this object, its AudioSource and every flag and last-index field here when a new
		// scene loads, including the reload that SayOhNo starts.
		DontDestroyOnLoad(transform.gameObject);
	}
	
	public virtual void Start ()
	{
		// Restores the volume saved by ChangeVolume; 0.8 applies until the player has changed the
		// volume once.
		if (PlayerPrefs.HasKey("soundVolume"))
		{
			audio.volume = PlayerPrefs.GetFloat("soundVolume");
		}
		else
		{
			audio.volume = 0.8f;
		}
	}
	
	/// <summary>
	/// Applies the volume at once and stores it under the same key Start reads, so it carries over
	/// to later runs.
	/// </summary>
	public virtual void ChangeVolume(float newVolume)
	{
		audio.volume = newVolume;
		PlayerPrefs.SetFloat("soundVolume", newVolume);
	}
	
	/// <summary>
	/// Holds isSoundPlaying true for delay seconds of scaled game time. Every play path starts one
	/// of these with the clip's length, so the flag follows the clip.
	/// </summary>
	public virtual IEnumerator SoundPlaying(float delay)
	{
		isSoundPlaying = true;
		yield return new WaitForSeconds(delay);
		isSoundPlaying = false;
	}
	
	/// <summary>
	/// Unlike the other categories this has no busy check, so outside sound-board mode a greeting
	/// plays even over a clip that is still sounding.
	/// </summary>
	public virtual void SayHello()
	{
		if (isFailed)
			return;
		// In sound-board mode a new request cuts off the clip that is sounding. Stop also ends
		// PlayOneShot clips on this source, and clearing the flag lets the pick below go ahead.
		if (isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// The int overload of Random.Range excludes its upper bound, so this yields 0 to 4, one
		// per greeting clip. The loop re-rolls until the value differs from the last greeting; if
		// the last was 2, a roll of 2 is drawn again, leaving the other four equally likely.
		int chance = Random.Range(0,5);
		while (chance == lastHelloPlayed)
			chance = Random.Range(0,5);
		lastHelloPlayed = chance;
		if (chance == 0)
		{
			audio.PlayOneShot(hello1AmySound);
			StartCoroutine(SoundPlaying(hello1AmySound.length));
		}
		else if (chance == 1)
		{
			audio.PlayOneShot(hello2AmySound);
			StartCoroutine(SoundPlaying(hello2AmySound.length));
		}
		else if (chance == 2)
		{
			audio.PlayOneShot(hi1AmySound);
			StartCoroutine(SoundPlaying(hi1AmySound.length));
		}
		else if (chance == 3)
		{
			audio.PlayOneShot(hi2AmySound);
			StartCoroutine(SoundPlaying(hi2AmySound.length));
		}
		else if (chance == 4)
		{
			audio.PlayOneShot(hola1AmySound);
			StartCoroutine(SoundPlaying(hola1AmySound.length));
		}
	}
	
	public virtual void SayGoodNight()
	{
		if (isFailed)
			return;
		if (isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// After the sound-board stop above, this is always false in sound-board mode. Only normal
		// mode skips the line while a clip is busy.
		if (!isSoundPlaying) 
		{
			// Nine clips, indices 0 to 8, with the same no-repeat re-roll as SayHello.
			int chance = Random.Range(0,9);
			while (chance == lastGoodNightPlayed)
				chance = Random.Range(0,9);
			lastGoodNightPlayed = chance;
			if (chance == 0)
			{
				audio.PlayOneShot(goodNight1AmySound);
				StartCoroutine(SoundPlaying(goodNight1AmySound.length));
			}
			else if (chance == 1)
			{
				audio.PlayOneShot(goodNight2AmySound);
				StartCoroutine(SoundPlaying(goodNight2AmySound.length));
			}
			else if (chance == 2)
			{
				audio.PlayOneShot(goodNight3AmySound);
				StartCoroutine(SoundPlaying(goodNight3AmySound.length));
			}
			else if (chance == 3)
			{
				audio.PlayOneShot(nightNight1AmySound);
				StartCoroutine(SoundPlaying(nightNight1AmySound.length));
			}
			else if (chance == 4)
			{
				audio.PlayOneShot(nightNight2AmySound);
				StartCoroutine(SoundPlaying(nightNight2AmySound.length));
			}
			else if (chance == 5)
			{
				audio.PlayOneShot(sweetDreams1AmySound);
				StartCoroutine(SoundPlaying(sweetDreams1AmySound.length));
			}
			else if (chance == 6)
			{
				audio.PlayOneShot(sweetDreams2AmySound);
				StartCoroutine(SoundPlaying(sweetDreams2AmySound.length));
			}
			else if (chance == 7)
			{
				audio.PlayOneShot(yawn1AmySound);
				StartCoroutine(SoundPlaying(yawn1AmySound.length));
			}
			else if (chance == 8)
			{
				audio.PlayOneShot(yawn2AmySound);
				StartCoroutine(SoundPlaying(yawn2AmySound.length));
			}
		}
	}
	
	/// <summary>
	/// Runs as a coroutine, so it must be started with StartCoroutine; calling it directly runs
	/// none of its body. With isLevelFailed it blocks the category methods, plays a line, and then
	/// reloads the current scene.
	/// </summary>
	public virtual IEnumerator SayOhNo(bool isLevelFailed)
	{
		if (isFailed)
			yield break;
		// Set before any wait, so other Say calls made during the failure line and the reload wait
		// return early.
		if (isLevelFailed)
			isFailed = true;
		if (isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Stays 0 when a clip is busy and no line is picked. In that case the wait below ends at
		// once, and the reload waits for the busy clip.
		float delay = 0f;
		if (!isSoundPlaying) 
		{
			// Eleven lines, indices 0 to 10.
			int chance = Random.Range(0,11);
			while (chance == lastOhNoPlayed)
				chance = Random.Range(0,11);
			lastOhNoPlayed = chance;
			delay = 1f;
			if (chance == 0)
			{
				audio.PlayOneShot(ohNo1AmySound);
				// The busy time and the reload wait are the clip length minus a fixed trim per
				// clip family (0.3 to 0.7 seconds). As a result, the flag clears and the reload
				// can begin before the clip's tail ends; a 2.0 second clip here gives 1.6 seconds.
				delay = ohNo1AmySound.length - 0.4f;
				StartCoroutine(SoundPlaying(ohNo1AmySound.length - 0.4f));
			}
			else if (chance == 1)
			{
				audio.PlayOneShot(ohNo2AmySound);
				delay = ohNo2AmySound.length - 0.3f;
				StartCoroutine(SoundPlaying(ohNo2AmySound.length - 0.3f));
			}
			else if (chance == 2)
			{
				audio.PlayOneShot(ohNo3AmySound);
				delay = ohNo3AmySound.length - 0.5f;
				StartCoroutine(SoundPlaying(ohNo3AmySound.length - 0.5f));
			}
			else if (chance == 3)
			{
				audio.PlayOneShot(aww1AmySound);
				delay = aww1AmySound.length - 0.6f;
				StartCoroutine(SoundPlaying(aww1AmySound.length - 0.6f));
			}
			else if (chance == 4)
			{
				audio.PlayOneShot(aww2AmySound);
				delay = aww2AmySound.length - 0.6f;
				StartCoroutine(SoundPlaying(aww2AmySound.length - 0.6f));
			}
			else if (chance == 5)
			{
				audio.PlayOneShot(aww3AmySound);
				delay = aww3AmySound.length - 0.6f;
				StartCoroutine(SoundPlaying(aww3AmySound.length - 0.6f));
			}
			else if (chance == 6)
			{
				audio.PlayOneShot(mmm1AmySound);
				delay = mmm1AmySound.length - 0.6f;
				StartCoroutine(SoundPlaying(mmm1AmySound.length - 0.6f));
			}
			else if (chance == 7)
			{
				audio.PlayOneShot(mmm2AmySound);
				delay = mmm2AmySound.length - 0.6f;
				StartCoroutine(SoundPlaying(mmm2AmySound.length - 0.6f));
			}
			else if (chance == 8)
			{
				audio.PlayOneShot(mmm3AmySound);
				delay = mmm3AmySound.length - 0.6f;
				StartCoroutine(SoundPlaying(mmm3AmySound.length - 0.6f));
			}
			else if (chance == 9)
			{
				audio.PlayOneShot(dontWannaGoToBed1AmySound);
				delay = dontWannaGoToBed1AmySound.length - 0.7f;
				StartCoroutine(SoundPlaying(dontWannaGoToBed1AmySound.length - 0.7f));
			}
			else if (chance == 10)
			{
				audio.PlayOneShot(dontWannaGoToBed2AmySound);
				delay = dontWannaGoToBed2AmySound.length - 0.7f;
				StartCoroutine(SoundPlaying(dontWannaGoToBed2AmySound.length - 0.7f));
			}
		}
		if (isLevelFailed)
		{
			yield return new WaitForSeconds(delay);
			// The level reloads once the busy flag has cleared, so a clip still playing ends
			// first. Then isFailed is reset so the Say methods work again.
			while (isSoundPlaying)
				yield return null;
			// Reloads the scene that is open now; this object survives the load because of Awake,
			// so the coroutine and its fields carry on.
			Application.LoadLevel(Application.loadedLevel);
			isFailed = false;
		}
	}
	
	public virtual void SayYeah()
	{
		if (isFailed)
			return;
		if (isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		int chance;
		if (!isSoundPlaying) 
		{
			// Six lines, indices 0 to 5.
			chance = Random.Range(0,6);
			while (chance == lastYeahPlayed)
				chance = Random.Range(0,6);
			lastYeahPlayed = chance;
			if (chance == 0)
			{
				audio.PlayOneShot(yeah1AmySound);
				StartCoroutine(SoundPlaying(yeah1AmySound.length));
			}
			else if (chance == 1)
			{
				audio.PlayOneShot(yeah2AmySound);
				StartCoroutine(SoundPlaying(yeah2AmySound.length));
			}
			else if (chance == 2)
			{
				audio.PlayOneShot(yeah3AmySound);
				StartCoroutine(SoundPlaying(yeah3AmySound.length));
			}
			else if (chance == 3)
			{
				audio.PlayOneShot(getOuttaHere1AmySound);
				StartCoroutine(SoundPlaying(getOuttaHere1AmySound.length));
			}
			else if (chance == 4)
			{
				audio.PlayOneShot(getOffMyBed1AmySound);
				StartCoroutine(SoundPlaying(getOffMyBed1AmySound.length));
			}
			else if (chance == 5)
			{
				audio.PlayOneShot(getOffMyBed2AmySound);
				StartCoroutine(SoundPlaying(getOffMyBed2AmySound.length));
			}
		}
	}
	
	public virtual void SayLoveBears()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Outside sound-board mode the roll spans 0 to 19, and only 0 to 2 play a line, so about 3
		// calls in 20 say something. In sound-board mode the cap equals the clip count, so a line
		// always plays.
		if (isSoundBoard)
			chanceCap = 3;
		else
			chanceCap = 20;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 2)
			{
				// Re-rolls use the narrow range 0 to 2, so a replaced value still maps to one of
				// the three clips.
				while (chance == lastLoveBearsPlayed)
					chance = Random.Range(0,3);
				lastLoveBearsPlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(loveBears1AmySound);
					StartCoroutine(SoundPlaying(loveBears1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(loveToLove1AmySound);
					StartCoroutine(SoundPlaying(loveToLove1AmySound.length));
				}
				else if (chance == 2)
				{
					audio.PlayOneShot(loveToLove2AmySound);
					StartCoroutine(SoundPlaying(loveToLove2AmySound.length));
				}

			}
		}
	}
	
	public virtual void SayPoorKitty()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Eight lines; outside sound-board mode 8 of 25 rolls, 32 percent, play one.
		if (isSoundBoard)
			chanceCap = 8;
		else
			chanceCap = 25;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 7)
			{
				while (chance == lastPoorKittyPlayed)
					chance = Random.Range(0,8);
				lastPoorKittyPlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(awwScaredyCat1AmySound);
					StartCoroutine(SoundPlaying(awwScaredyCat1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(awwScaredyCat2AmySound);
					StartCoroutine(SoundPlaying(awwScaredyCat2AmySound.length));
				}
				else if (chance == 2)
				{
					audio.PlayOneShot(awwPoorKitty1AmySound);
					StartCoroutine(SoundPlaying(awwPoorKitty1AmySound.length));
				}
				else if (chance == 3)
				{
					audio.PlayOneShot(awwPoorKitty2AmySound);
					StartCoroutine(SoundPlaying(awwPoorKitty2AmySound.length));
				}
				else if (chance == 4)
				{
					audio.PlayOneShot(itsOkKitty1AmySound);
					StartCoroutine(SoundPlaying(itsOkKitty1AmySound.length));
				}
				else if (chance == 5)
				{
					audio.PlayOneShot(itsOkKitty2AmySound);
					StartCoroutine(SoundPlaying(itsOkKitty2AmySound.length));
				}
				else if (chance == 6)
				{
					audio.PlayOneShot(meow1AmySound);
					StartCoroutine(SoundPlaying(meow1AmySound.length));
				}
				else if (chance == 7)
				{
					audio.PlayOneShot(meow2AmySound);
					StartCoroutine(SoundPlaying(meow2AmySound.length));
				}

			}
		}
	}
	
	public virtual void SaySillyPony()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Five lines; outside sound-board mode 5 of 20 rolls, 25 percent, play one.
		if (isSoundBoard)
			chanceCap = 5;
		else
			chanceCap = 20;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 4)
			{
				while (chance == lastSillyPonyPlayed)
					chance = Random.Range(0,5);
				lastSillyPonyPlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(sillyPony1AmySound);
					StartCoroutine(SoundPlaying(sillyPony1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(mySillyPony1AmySound);
					StartCoroutine(SoundPlaying(mySillyPony1AmySound.length));
				}
				else if (chance == 2)
				{
					audio.PlayOneShot(mySillyPony2AmySound);
					StartCoroutine(SoundPlaying(mySillyPony2AmySound.length));
				}
				else if (chance == 3)
				{
					audio.PlayOneShot(whyArePoniesSilly1AmySound);
					StartCoroutine(SoundPlaying(whyArePoniesSilly1AmySound.length));
				}
				else if (chance == 4)
				{
					audio.PlayOneShot(whyArePoniesSilly2AmySound);
					StartCoroutine(SoundPlaying(whyArePoniesSilly2AmySound.length));
				}

			}
		}
	}
	
	public virtual void SayBiggenBottom()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Eight lines; outside sound-board mode only 8 of 130 rolls play one, about 6 percent.
		if (isSoundBoard)
			chanceCap = 8;
		else
			chanceCap = 130;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 7)
			{
				while (chance == lastBiggenBottomPlayed)
					chance = Random.Range(0,8);
				lastBiggenBottomPlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(heresMrBiggenBottem1AmySound);
					StartCoroutine(SoundPlaying(heresMrBiggenBottem1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(heresMrBiggenBottem2AmySound);
					StartCoroutine(SoundPlaying(heresMrBiggenBottem2AmySound.length));
				}
				else if (chance == 2)
				{
					audio.PlayOneShot(heresMrBiggenBottem3AmySound);
					StartCoroutine(SoundPlaying(heresMrBiggenBottem3AmySound.length));
				}
				else if (chance == 3)
				{
					audio.PlayOneShot(boom1AmySound);
					StartCoroutine(SoundPlaying(boom1AmySound.length));
				}
				else if (chance == 4)
				{
					audio.PlayOneShot(boom2AmySound);
					StartCoroutine(SoundPlaying(boom2AmySound.length));
				}
				else if (chance == 5)
				{
					audio.PlayOneShot(boom3AmySound);
					StartCoroutine(SoundPlaying(boom3AmySound.length));
				}
				else if (chance == 6)
				{
					audio.PlayOneShot(hesGotABigBottom1AmySound);
					StartCoroutine(SoundPlaying(hesGotABigBottom1AmySound.length));
				}
				else if (chance == 7)
				{
					audio.PlayOneShot(hesGotABigBottom2AmySound);
					StartCoroutine(SoundPlaying(hesGotABigBottom2AmySound.length));
				}

			}
		}
	}
	
	public virtual void SayMeanBrother()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Two lines; outside sound-board mode 2 of 5 rolls, 40 percent, play one.
		if (isSoundBoard)
			chanceCap = 2;
		else
			chanceCap = 5;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 1)
			{
				// With only two clips the no-repeat loop forces strict alternation: after 0 the
				// next line played is always 1, and the reverse.
				while (chance == lastMeanBrotherPlayed)
					chance = Random.Range(0,2);
				lastMeanBrotherPlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(meanBrother1AmySound);
					StartCoroutine(SoundPlaying(meanBrother1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(meanBrother2AmySound);
					StartCoroutine(SoundPlaying(meanBrother2AmySound.length));
				}
			}
		}
	}
	
	public virtual void SayStinkyPants()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Three lines; outside sound-board mode 3 of 20 rolls, 15 percent, play one.
		if (isSoundBoard)
			chanceCap = 3;
		else
			chanceCap = 20;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 2)
			{
				while (chance == lastStinkyPantsPlayed)
					chance = Random.Range(0,3);
				lastStinkyPantsPlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(awwMrStinkyPants1AmySound);
					StartCoroutine(SoundPlaying(awwMrStinkyPants1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(ewwMrStinkyPants1AmySound);
					StartCoroutine(SoundPlaying(ewwMrStinkyPants1AmySound.length));
				}
				else if (chance == 2)
				{
					audio.PlayOneShot(ewwMrStinkyPants2AmySound);
					StartCoroutine(SoundPlaying(ewwMrStinkyPants2AmySound.length));
				}

			}
		}
	}
	
	public virtual void SayUnicornsArePicky()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Two lines; outside sound-board mode 2 of 15 rolls, about 13 percent, play one, and they
		// alternate like SayMeanBrother's.
		if (isSoundBoard)
			chanceCap = 2;
		else
			chanceCap = 15;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 1)
			{
				while (chance == lastUnicornsPlayed)
					chance = Random.Range(0,2);
				lastUnicornsPlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(unicornsArePicky1AmySound);
					StartCoroutine(SoundPlaying(unicornsArePicky1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(unicornsArePicky2AmySound);
					StartCoroutine(SoundPlaying(unicornsArePicky2AmySound.length));
				}

			}
		}
	}
	
	public virtual void SayCute()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Five lines; outside sound-board mode 5 of 100 rolls, 5 percent, play one.
		if (isSoundBoard)
			chanceCap = 5;
		else
			chanceCap = 100;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 4)
			{
				while (chance == lastCutePlayed)
					chance = Random.Range(0,5);
				lastCutePlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(thatIsSoCute1AmySound);
					StartCoroutine(SoundPlaying(thatIsSoCute1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(cute1AmySound);
					StartCoroutine(SoundPlaying(cute1AmySound.length));
				}
				else if (chance == 2)
				{
					audio.PlayOneShot(cute2AmySound);
					StartCoroutine(SoundPlaying(cute2AmySound.length));
				}
				else if (chance == 3)
				{
					audio.PlayOneShot(loveMyAnimals1AmySound);
					StartCoroutine(SoundPlaying(loveMyAnimals1AmySound.length));
				}
				else if (chance == 4)
				{
					audio.PlayOneShot(loveMyAnimals2AmySound);
					StartCoroutine(SoundPlaying(loveMyAnimals2AmySound.length));
				}

			}
		}
	}
	
	public virtual void SayGiggle()
	{
		if (isFailed)
			return;
		int chanceCap;
		if(isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		// Two lines; outside sound-board mode half of all rolls play one.
		if (isSoundBoard)
			chanceCap = 2;
		else
			chanceCap = 4;
		if (!isSoundPlaying) 
		{
			int chance = Random.Range(0,chanceCap);
			if (chance <= 1)
			{
				// Two clips again, so successive giggles alternate between the pair.
				while (chance == lastGigglePlayed)
					chance = Random.Range(0,2);
				lastGigglePlayed = chance;
				if (chance == 0)
				{
					audio.PlayOneShot(giggle1AmySound);
					StartCoroutine(SoundPlaying(giggle1AmySound.length));
				}
				else if (chance == 1)
				{
					audio.PlayOneShot(giggle2AmySound);
					StartCoroutine(SoundPlaying(giggle2AmySound.length));
				}
			}
		}
	}
	
	/// <summary>
	/// Always stops whatever is playing first, in either mode, and does not check isFailed. A level
	/// outside 1 to 9 leaves the source silent with nothing started.
	/// </summary>
	public virtual void SayTutorial(int level)
	{
		StopSound();
		if (level == 1)
		{
			audio.PlayOneShot(level1Tutorial);
			StartCoroutine(SoundPlaying(level1Tutorial.length));
		}
		else if (level == 2)
		{
			audio.PlayOneShot(level2Tutorial);
			StartCoroutine(SoundPlaying(level2Tutorial.length));
		}
		else if (level == 3)
		{
			audio.PlayOneShot(level3Tutorial);
			StartCoroutine(SoundPlaying(level3Tutorial.length));
		}
		else if (level == 4)
		{
			audio.PlayOneShot(level4Tutorial);
			StartCoroutine(SoundPlaying(level4Tutorial.length));
		}
		else if (level == 5)
		{
			audio.PlayOneShot(level5Tutorial);
			StartCoroutine(SoundPlaying(level5Tutorial.length));
		}
		else if (level == 6)
		{
			audio.PlayOneShot(level6Tutorial);
			StartCoroutine(SoundPlaying(level6Tutorial.length));
		}
		else if (level == 7)
		{
			audio.PlayOneShot(level7Tutorial);
			StartCoroutine(SoundPlaying(level7Tutorial.length));
		}
		else if (level == 8)
		{
			audio.PlayOneShot(level8Tutorial);
			StartCoroutine(SoundPlaying(level8Tutorial.length));
		}
		else if (level == 9)
		{
			audio.PlayOneShot(level9Tutorial);
			StartCoroutine(SoundPlaying(level9Tutorial.length));
		}
	}
	
	/// <summary>
	/// Stops every clip on the source and clears the busy flag at once. A SoundPlaying coroutine
	/// already waiting is not stopped and sets the flag false again when its time runs out.
	/// </summary>
	public virtual void StopSound()
	{
		audio.Stop();
		isSoundPlaying = false;
	}
	
	/// <summary>
	/// Acts only while a clip is busy: it cuts that clip off and plays one of three interruption
	/// lines in its place. There is no last-index guard here, so the same interruption can repeat,
	/// and neither sound-board mode nor isFailed is checked.
	/// </summary>
	public virtual void TutInterrupt()
	{
		if (isSoundPlaying)
		{
			audio.Stop();
			isSoundPlaying = false;
			// Yields 0 to 2, one per interruption clip.
			int chance = Random.Range(0,3);
			if (chance == 0)
			{
				audio.PlayOneShot(interruption1);
				StartCoroutine(SoundPlaying(interruption1.length));
			}
			else if (chance == 1)
			{
				audio.PlayOneShot(interruption2);
				StartCoroutine(SoundPlaying(interruption2.length));
			}
			else if (chance == 2)
			{
				audio.PlayOneShot(interruption3);
				StartCoroutine(SoundPlaying(interruption3.length));
			}
		}
	}
	
	/// <summary>
	/// Flips the mode read by each category method's stop-and-replace check and probability cap,
	/// and by SayWellDone.
	/// </summary>
	public virtual void ToggleSoundBoard()
	{
		isSoundBoard = !isSoundBoard;
	}
	
	/// <summary>
	/// A coroutine like SayOhNo, so it must be started with StartCoroutine. Outside sound-board
	/// mode it waits frame by frame until the busy flag clears and then plays, so the praise
	/// follows the current line instead of overlapping it. It does not check isFailed.
	/// </summary>
	public virtual IEnumerator SayWellDone()
	{
		if (isSoundPlaying && isSoundBoard)
		{
			audio.Stop();
			isSoundPlaying = false;
		}
		while (isSoundPlaying)
			yield return null;
		audio.PlayOneShot(wellDone);
		StartCoroutine(SoundPlaying(wellDone.length));
	}
}
