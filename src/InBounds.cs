/*
 * Only on Easy difficulty, tells every component in an entering object's root hierarchy that it is
 * back in bounds through NotOutOfBounds.
 */
using System;

[Serializable]
public class InBounds : UnityEngine.MonoBehaviour
{
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (UnityEngine.PlayerPrefs.GetString("Difficulty") == "Easy")
		{
			other.transform.root.BroadcastMessage("NotOutOfBounds", UnityEngine.SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public virtual void Main()
	{
	}
}
