/*
 * Runs as a coroutine trigger for anything leaving the play area. Tanks get TankOff. On Easy,
 * OutOfBounds is broadcast to the object. Otherwise, if the level is not yet won, input and
 * dragging are frozen and Fail is sent to PlayerController after five seconds.
 */
using System;

[Serializable]
public class OutOfBounds : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject boss;
	
	public virtual void Start()
	{
		boss = UnityEngine.GameObject.Find("PlayerController");
	}
	
	public virtual void Update()
	{
	}
	
	public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.transform.CompareTag("Trigger"))
		{
			yield break;
		}
		if (other.transform.root.CompareTag("Tank"))
		{
			other.transform.root.SendMessage("TankOff");
		}
		else
		{
			if (UnityEngine.PlayerPrefs.GetString("Difficulty") == "Easy")
			{
				other.transform.root.BroadcastMessage("OutOfBounds");
				yield break;
			}
			if (!((SelectionManager) boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
			{
				UnityEngine.Input.ResetInputAxes();
				((DragRigidbodyCustom) boss.GetComponent(typeof(DragRigidbodyCustom))).enabled = false;
				// The won check ran before this wait, so Fail follows regardless of later play.
				yield return new UnityEngine.WaitForSeconds(5f);
				boss.SendMessage("Fail");
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
