/*
 * Keeps one object alive across scene loads that switches the MenuManager component on and off,
 * tracking visibility in its own flag. Start first shows the menu, then records the device
 * orientation and re-toggles. Each frame, a change in orientation is recorded and the menu is
 * disabled and re-enabled.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MenuToggle : MonoBehaviour
{
	public GUIStyle theStyle;
	public MenuManager MenuObject;
	public GameObject TriggerObject;
	private bool isExitPrompt;
	private MenuWindow parentElement;
	private bool isDifficultyChanged;
	/// <summary>
	/// ToggleMenu reads this flag rather than MenuObject.enabled, so both must stay in step.
	/// </summary>
	private bool isMenuShown;
	private DeviceOrientation orientation;
	
	public virtual void Awake()
	{
		DontDestroyOnLoad(transform.gameObject);
	}
	
	public virtual void Start()
	{
		ToggleMenu();
		AdjustForNewOrientation();
	}
	
	public virtual void OnLevelWasLoaded( int level  )
	{
		isDifficultyChanged = false;
	}
	
	public virtual void Update()
	{
		if(orientation != Input.deviceOrientation)
		{
			AdjustForNewOrientation();
		}
	}
	
	public virtual void OnGUI()
	{
	}
	
	public virtual void ToggleMenu()
	{
		if(isMenuShown)
		{
			MenuObject.enabled = false;
			isMenuShown = false;
		}
		else if(!isMenuShown)
		{
			MenuObject.enabled = true;
			isMenuShown = true;
		}
	}
	
	/// <summary>
	/// Two toggles leave visibility unchanged but cycle MenuObject's enabled state: shown goes off,
	/// then on.
	/// </summary>
	public virtual void ResetMenu()
	{
		ToggleMenu();
		ToggleMenu();
	}
	
	public virtual void ToggleExitPrompt()
	{
		isExitPrompt = !isExitPrompt;
	}
	
	public virtual void DifficultyChanged()
	{
		isDifficultyChanged = true;
	}
	
	/// <summary>
	/// Waits 1.5 seconds of scaled time before quitting, and only runs when started as a coroutine.
	/// </summary>
	public virtual IEnumerator QuitGame()
	{
		yield return new WaitForSeconds(1.5f);
		
		Application.Quit();
	}
	
	public virtual void AdjustForNewOrientation()
	{
		orientation = Input.deviceOrientation;
		ResetMenu();
	}
	
	
	public virtual void Main()
	{
	}
}
