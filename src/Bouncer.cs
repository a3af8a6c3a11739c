/*
 * Acts as a trigger that launches other tagged animals only while the animal it belongs to is
 * selected. Each launch pushes the other object up and away from this trigger, with far larger
 * forces for a Tank, and Hippos are never launched. Each launch plays a voice line unless the
 * level is won, and counts toward a one-second window that plays a giggle once more than nine
 * launches overlap.
 */
using System;

[System.Serializable]
public class Bouncer : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject boss;
	private UnityEngine.GameObject soundBoss;
	/// <summary>
	/// Launches from the last second; each AnimalInAir coroutine adds one and removes it one second
	/// later.
	/// </summary>
	private int animalsInAir;
	
	public Bouncer() {}
	public virtual void Start()
	{
		this.soundBoss = UnityEngine.GameObject.Find("SoundHub");
		this.boss = UnityEngine.GameObject.Find("PlayerController");
	}
	public virtual void FixedUpdate()
	{
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// Untagged roots and colliders tagged Trigger are ignored.
		if (other.transform.root.CompareTag("Untagged") || other.transform.tag == "Trigger")
		{
			return;
		}
		if (((BasicAnimal)this.transform.root.GetComponentInChildren(typeof(BasicAnimal))).getIsSelected() && !other.transform.root.CompareTag("Hippo"))
		{
			// Unit vector from this trigger toward the entering collider, applied to that
			// collider's parent rigidbody.
			UnityEngine.Vector3 dir = (other.transform.position - this.transform.position);
			dir = dir.normalized;
			if (other.transform.root.CompareTag("Tank"))
			{
				other.transform.parent.rigidbody.AddForce(0.0F, 450000.0F, 0.0F);
				other.transform.parent.rigidbody.AddForce((dir * 170000.0F));
				other.transform.parent.rigidbody.AddRelativeTorque((dir * -10000.0F));
			}
			else
			{
				other.transform.parent.rigidbody.AddForce(0.0F, 1500.0F, 0.0F);
				other.transform.parent.rigidbody.AddForce((dir * 300.0F));
			}
			// Scenes without a SelectionManager on PlayerController skip the voice line; a null
			// component tests false.
			if (this.boss.GetComponent(typeof(SelectionManager)))
			{
				if (!((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
				{
					((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayBiggenBottom();
				}
			}
			this.StartCoroutine(this.AnimalInAir());
		}
	}
	public virtual System.Collections.IEnumerator AnimalInAir()
	{
		this.animalsInAir = (this.animalsInAir + 1);
		if (this.boss.GetComponent(typeof(SelectionManager)))
		{
			// Example: the tenth launch within one second raises the count to 10, which is above
			// 9, so it giggles.
			if (this.animalsInAir > 9 && !((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
			{
				((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayGiggle();
			}
		}
		yield return new UnityEngine.WaitForSeconds(1.0F);
		this.animalsInAir = (this.animalsInAir - 1);
	}
	public virtual void Main()
	{
	}
}
