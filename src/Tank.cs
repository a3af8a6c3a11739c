/*
 * Registers this object with the PlayerController object on start in gameplay scenes, and reports
 * its removal once it falls below a height of -1.5.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(Rigidbody))]

public class Tank : MonoBehaviour 
{
	
	private bool isOn = true;
	private GameObject boss;
	
	public Tank ()
	{
		isOn = true;
	}
	
	public virtual void Start ()
	{
		if (Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "PlayRoom")
		{
			return;
		}
		
		boss = GameObject.Find("PlayerController");
		boss.SendMessage("RecordNumberOfBroToys");
	}
	
	public virtual void FixedUpdate ()
	{
		if (Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "PlayRoom")
		{
			return;
		}
		
		if (transform.position.y < -1.5f)
		{
			TankOff();
		}
	}
	
	public virtual void TankOff ()
	{
		// FixedUpdate calls this every step while below -1.5, so this flag lets RemoveBroToy be
		// sent just once.
		if (isOn)
		{
		    isOn = false;
		    boss.SendMessage("RemoveBroToy");
		}
	}
	
	public virtual void Main ()
	{
	}
}
