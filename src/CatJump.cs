/*
 * Makes a cat leap up and away from whatever enters its trigger, in two cases. One is a Tank
 * touching an unselected cat. The other is an animal whose parent holds a selected BasicAnimal.
 * Each leap plays SayPoorKitty unless the level is won or PlayerController has no
 * SelectionManager.
 */
using System;

[System.Serializable]
public class CatJump : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject boss;
	private UnityEngine.GameObject soundBoss;
	/// <summary>
	/// Unit vector from the other collider toward this trigger, recomputed on each hit.
	/// </summary>
	private UnityEngine.Vector3 direct;
	
	public CatJump() {}
	public virtual void Start()
	{
		this.boss = UnityEngine.GameObject.Find("PlayerController");
		this.soundBoss = UnityEngine.GameObject.Find("SoundHub");
	}
	public virtual void Update()
	{
	}
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		// Untagged roots and colliders tagged Trigger are ignored.
		if (other.transform.root.CompareTag("Untagged") || other.transform.tag == "Trigger")
		{
			return;
		}
		// A Tank touching a selected cat falls through to the other branch, where it triggers a
		// leap only if its own parent holds a selected BasicAnimal.
		if (other.transform.root.CompareTag("Tank") && !((BasicAnimal)this.transform.parent.GetComponent(typeof(BasicAnimal))).getIsSelected())
		{
			this.direct = (this.transform.position - other.transform.position);
			this.direct = this.direct.normalized;
			// The cat's parent rigidbody gets 4500 upward, then 1500 along direct.
			this.transform.parent.rigidbody.AddForce(0.0F, 4500.0F, 0.0F);
			this.transform.parent.rigidbody.AddForce((this.direct * 1500.0F));
			if (this.boss.GetComponent(typeof(SelectionManager)))
			{
				if (!((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
				{
					((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayPoorKitty();
				}
			}
		}
		else
		{
			// The component is null-checked before the cast, because the other parent may not be
			// an animal.
			if (other.transform.parent.GetComponent(typeof(BasicAnimal)) && ((BasicAnimal)other.transform.parent.GetComponent(typeof(BasicAnimal))).getIsSelected())
			{
				this.direct = (this.transform.position - other.transform.position);
				this.direct = this.direct.normalized;
				this.transform.parent.rigidbody.AddForce(0.0F, 4500.0F, 0.0F);
				this.transform.parent.rigidbody.AddForce((this.direct * 1500.0F));
				if (this.boss.GetComponent(typeof(SelectionManager)))
				{
					if (!((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
					{
						((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayPoorKitty();
					}
				}
			}
		}
	}
	public virtual void Main()
	{
	}
}
