/*
 * Runs the title screen. Start clears all saved preferences, sets quality level 0, sizes the title
 * image and sends ResetMenu to the object named MenuControl, which must exist in the scene. OnGUI
 * draws the image and two footer labels every frame. Update recomputes the sizes whenever the
 * device orientation changes.
 */
using System;

[Serializable]
public class Title : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D titleImage;
	private int titleImageWidth;
	private int offset;
	private UnityEngine.DeviceOrientation orientation;
	
	public virtual void Start()
	{
		UnityEngine.PlayerPrefs.DeleteAll();
		UnityEngine.QualitySettings.SetQualityLevel(0);
		CalculateDimentions();
		// Screen.width / 2 is integer division before the float divide: at width 1024 this gives
		// 512 / 2.15, truncated to 238, and offset becomes 23.
		titleImageWidth = ((int)(UnityEngine.Screen.width / 2 / 2.15f));
		offset = titleImageWidth / 10;
		UnityEngine.GameObject.Find("MenuControl").BroadcastMessage("ResetMenu");
	}
	
	public virtual void OnGUI()
	{
		UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - titleImageWidth - offset, 0, UnityEngine.Screen.width / 2, titleImageWidth), titleImage, UnityEngine.ScaleMode.ScaleToFit);
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 33, UnityEngine.Screen.height - 50, 240, 50), "Plush Lite 1.0.4");
		UnityEngine.GUI.Label(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - 80, UnityEngine.Screen.height - 30, 300, 50), "© RalvoMex 2013");
	}
	
	public virtual void Update()
	{
		if (orientation != UnityEngine.Input.deviceOrientation)
		{
			CalculateDimentions();
		}
	}
	
	public virtual void CalculateDimentions()
	{
		orientation = UnityEngine.Input.deviceOrientation;
		titleImageWidth = ((int)(UnityEngine.Screen.width / 2 / 2.15f));
		offset = titleImageWidth / 10;
	}
	
	public virtual void Main()
	{
	}
}
