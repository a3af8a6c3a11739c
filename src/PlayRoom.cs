/*
 * Runs a sandbox GUI that spawns and removes seven kinds of toy prefabs. OnGUI draws a Hide/Show
 * toggle and, when expanded, two rows of seven image buttons. The add row spawns a prefab at a
 * random spot above the floor and increments a counter. Once the counter reaches the cap, the add
 * row shows disabled images whose clicks do nothing. The remove row destroys one object found by
 * tag and decrements the counter only when an object was found.
 */
using System;

[Serializable]
public class PlayRoom : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Assigned as the skin on each OnGUI call; theStyle styles only the Hide and Show buttons.
	/// </summary>
	public UnityEngine.GUISkin theSkin;
	public UnityEngine.GUIStyle theStyle;
	/// <summary>
	/// Remove methods find instances by the tags Bear, Unicorn, Cat, Hippo, Pony, Skunk and Tank,
	/// so a clone can only be removed if its prefab carries the matching tag.
	/// </summary>
	public UnityEngine.Rigidbody bear;
	public UnityEngine.Rigidbody unicorn;
	public UnityEngine.Rigidbody cat;
	public UnityEngine.Rigidbody hippo;
	public UnityEngine.Rigidbody pony;
	public UnityEngine.Rigidbody skunk;
	public UnityEngine.Rigidbody tank;
	/// <summary>
	/// Each toy has three button images: add, remove, and a disabled add image shown once the cap
	/// is reached.
	/// </summary>
	public UnityEngine.Texture bearAdd;
	public UnityEngine.Texture bearRemove;
	public UnityEngine.Texture bearDisabled;
	public UnityEngine.Texture unicornAdd;
	public UnityEngine.Texture unicornRemove;
	public UnityEngine.Texture unicornDisabled;
	public UnityEngine.Texture catAdd;
	public UnityEngine.Texture catRemove;
	public UnityEngine.Texture catDisabled;
	public UnityEngine.Texture hippoAdd;
	public UnityEngine.Texture hippoRemove;
	public UnityEngine.Texture hippoDisabled;
	public UnityEngine.Texture ponyAdd;
	public UnityEngine.Texture ponyRemove;
	public UnityEngine.Texture ponyDisabled;
	public UnityEngine.Texture skunkAdd;
	public UnityEngine.Texture skunkRemove;
	public UnityEngine.Texture skunkDisabled;
	public UnityEngine.Texture tankAdd;
	public UnityEngine.Texture tankRemove;
	public UnityEngine.Texture tankDisabled;
	/// <summary>
	/// Checked before the add row is drawn; once currentNumberOfAnimals reaches it, the disabled
	/// images replace the add buttons.
	/// </summary>
	private int maxNumberOfAnimals;
	/// <summary>
	/// Raised by each spawn and lowered only when a Remove method finds an object; nothing else
	/// changes it.
	/// </summary>
	private int currentNumberOfAnimals;
	private bool menuExpanded;
	/// <summary>
	/// Serves as each button's width and height and as the add row's y position; the remove row
	/// sits at twice this, y 160 by default.
	/// </summary>
	private int buttonSize;
	/// <summary>
	/// Horizontal step between neighboring button columns.
	/// </summary>
	private int buttonSpacer;
	
	public PlayRoom()
	{
		// Constructor defaults: at most 15 toys, menu open, 80-pixel buttons spaced 80 apart.
		maxNumberOfAnimals = 15;
		menuExpanded = true;
		buttonSize = 80;
		buttonSpacer = 80;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnGUI()
	{
		UnityEngine.GUI.skin = theSkin;
		if (menuExpanded)
		{
			// Places the toggle near the top at x = width/2 - 65 with a width of 150, so at screen
			// width 1024 it spans x 447 to 597.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 65, 10, 150, 79), "Hide", theStyle))
			{
				menuExpanded = false;
			}
			// Columns sit at width/2 + k*buttonSpacer - 20 for k from -3 (bear) to 3 (tank); at
			// width 1024 the bear button starts at x 252 and the tank button at x 732.
			if (currentNumberOfAnimals < maxNumberOfAnimals)
			{
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer * 3 - 20, buttonSize, buttonSize, buttonSize), bearAdd))
				{
					SpawnBear();
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer * 2 - 20, buttonSize, buttonSize, buttonSize), unicornAdd))
				{
					SpawnUnicorn();
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer - 20, buttonSize, buttonSize, buttonSize), catAdd))
				{
					SpawnCat();
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 20, buttonSize, buttonSize, buttonSize), hippoAdd))
				{
					SpawnHippo();
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer - 20, buttonSize, buttonSize, buttonSize), ponyAdd))
				{
					SpawnPony();
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer * 2 - 20, buttonSize, buttonSize, buttonSize), skunkAdd))
				{
					SpawnSkunk();
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer * 3 - 20, buttonSize, buttonSize, buttonSize), tankAdd))
				{
					SpawnTank();
				}
			}
			else
			{
				// Disabled images are drawn as buttons with empty bodies, so clicks at the cap
				// have no effect.
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer * 3 - 20, buttonSize, buttonSize, buttonSize), bearDisabled))
				{
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer * 2 - 20, buttonSize, buttonSize, buttonSize), unicornDisabled))
				{
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer - 20, buttonSize, buttonSize, buttonSize), catDisabled))
				{
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 20, buttonSize, buttonSize, buttonSize), hippoDisabled))
				{
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer - 20, buttonSize, buttonSize, buttonSize), ponyDisabled))
				{
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer * 2 - 20, buttonSize, buttonSize, buttonSize), skunkDisabled))
				{
				}
				if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer * 3 - 20, buttonSize, buttonSize, buttonSize), tankDisabled))
				{
				}
			}
			// The remove row is drawn regardless of the count, so removal stays available at the
			// cap and when no toys exist.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer * 3 - 20, buttonSize * 2, buttonSize, buttonSize), bearRemove))
			{
				RemoveBear();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer * 2 - 20, buttonSize * 2, buttonSize, buttonSize), unicornRemove))
			{
				RemoveUnicorn();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - buttonSpacer - 20, buttonSize * 2, buttonSize, buttonSize), catRemove))
			{
				RemoveCat();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 20, buttonSize * 2, buttonSize, buttonSize), hippoRemove))
			{
				RemoveHippo();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer - 20, buttonSize * 2, buttonSize, buttonSize), ponyRemove))
			{
				RemovePony();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer * 2 - 20, buttonSize * 2, buttonSize, buttonSize), skunkRemove))
			{
				RemoveSkunk();
			}
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + buttonSpacer * 3 - 20, buttonSize * 2, buttonSize, buttonSize), tankRemove))
			{
				RemoveTank();
			}
		}
		else
		{
			// In the collapsed state only this button is drawn, in the same spot as Hide.
			if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 65, 10, 150, 79), "Show", theStyle))
			{
				menuExpanded = true;
			}
		}
	}
	
	public virtual void SpawnBear()
	{
		// Random x in [-6, 5.5] and z in [-7.5, 5.5] at height 5, with a random orientation.
		UnityEngine.Vector3 randomPos = new UnityEngine.Vector3(UnityEngine.Random.Range(-6f, 5.5f), 5, UnityEngine.Random.Range(-7.5f, 5.5f));
		UnityEngine.Object.Instantiate(bear, randomPos, UnityEngine.Random.rotation);
		// Counted once per spawn; every other Spawn method repeats this pattern with its own
		// prefab.
		currentNumberOfAnimals++;
	}
	
	public virtual void SpawnUnicorn()
	{
		UnityEngine.Vector3 randomPos = new UnityEngine.Vector3(UnityEngine.Random.Range(-6f, 5.5f), 5, UnityEngine.Random.Range(-7.5f, 5.5f));
		UnityEngine.Object.Instantiate(unicorn, randomPos, UnityEngine.Random.rotation);
		currentNumberOfAnimals++;
	}
	
	public virtual void SpawnCat()
	{
		UnityEngine.Vector3 randomPos = new UnityEngine.Vector3(UnityEngine.Random.Range(-6f, 5.5f), 5, UnityEngine.Random.Range(-7.5f, 5.5f));
		UnityEngine.Object.Instantiate(cat, randomPos, UnityEngine.Random.rotation);
		currentNumberOfAnimals++;
	}
	
	public virtual void SpawnHippo()
	{
		UnityEngine.Vector3 randomPos = new UnityEngine.Vector3(UnityEngine.Random.Range(-6f, 5.5f), 5, UnityEngine.Random.Range(-7.5f, 5.5f));
		UnityEngine.Object.Instantiate(hippo, randomPos, UnityEngine.Random.rotation);
		currentNumberOfAnimals++;
	}
	
	public virtual void SpawnPony()
	{
		UnityEngine.Vector3 randomPos = new UnityEngine.Vector3(UnityEngine.Random.Range(-6f, 5.5f), 5, UnityEngine.Random.Range(-7.5f, 5.5f));
		UnityEngine.Object.Instantiate(pony, randomPos, UnityEngine.Random.rotation);
		currentNumberOfAnimals++;
	}
	
	public virtual void SpawnSkunk()
	{
		UnityEngine.Vector3 randomPos = new UnityEngine.Vector3(UnityEngine.Random.Range(-6f, 5.5f), 5, UnityEngine.Random.Range(-7.5f, 5.5f));
		UnityEngine.Object.Instantiate(skunk, randomPos, UnityEngine.Random.rotation);
		currentNumberOfAnimals++;
	}
	
	public virtual void SpawnTank()
	{
		UnityEngine.Vector3 randomPos = new UnityEngine.Vector3(UnityEngine.Random.Range(-6f, 5.5f), 5, UnityEngine.Random.Range(-7.5f, 5.5f));
		UnityEngine.Object.Instantiate(tank, randomPos, UnityEngine.Random.rotation);
		currentNumberOfAnimals++;
	}
	
	public virtual void RemoveBear()
	{
		// FindGameObjectWithTag returns one tagged object or null, and null tests as false here,
		// so an empty search leaves the count unchanged.
		if (UnityEngine.GameObject.FindGameObjectWithTag("Bear"))
		{
			// Destroy removes the object after the current frame's update, while the count drops
			// at once.
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Bear"));
			currentNumberOfAnimals--;
		}
	}
	
	public virtual void RemoveUnicorn()
	{
		if (UnityEngine.GameObject.FindGameObjectWithTag("Unicorn"))
		{
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Unicorn"));
			currentNumberOfAnimals--;
		}
	}
	
	public virtual void RemoveCat()
	{
		if (UnityEngine.GameObject.FindGameObjectWithTag("Cat"))
		{
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Cat"));
			currentNumberOfAnimals--;
		}
	}
	
	public virtual void RemoveHippo()
	{
		if (UnityEngine.GameObject.FindGameObjectWithTag("Hippo"))
		{
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Hippo"));
			currentNumberOfAnimals--;
		}
	}
	
	public virtual void RemovePony()
	{
		if (UnityEngine.GameObject.FindGameObjectWithTag("Pony"))
		{
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Pony"));
			currentNumberOfAnimals--;
		}
	}
	
	public virtual void RemoveSkunk()
	{
		if (UnityEngine.GameObject.FindGameObjectWithTag("Skunk"))
		{
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Skunk"));
			currentNumberOfAnimals--;
		}
	}
	
	public virtual void RemoveTank()
	{
		if (UnityEngine.GameObject.FindGameObjectWithTag("Tank"))
		{
			// Each click removes only one tagged object, even when several exist.
			UnityEngine.Object.Destroy(UnityEngine.GameObject.FindGameObjectWithTag("Tank"));
			currentNumberOfAnimals--;
		}
	}
	
	public virtual void Main()
	{
	}
}
