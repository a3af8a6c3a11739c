/*
 * Decides whether an animal is happy by matching the neighbor tag strings passed to AddNeighbor
 * and RemoveNeighbor against good and bad lists, which are chosen by the root object's tag.
 * Outside the MainMenu and PlayRoom scenes, Start registers the animal with PlayerController.
 * LateUpdate then reruns HappyCheck every frame. When the result changes, it is sent to
 * PlayerController through RecordHappy, goHappy or goSad is broadcast down the root object, and
 * voice lines play through SoundHub's SoundController. FixedUpdate fails the level when the animal
 * falls, destroys it when it falls much further, and broadcasts HappyState every physics step.
 */
using System;

[System.Serializable]
public class BasicAnimal : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Set by IsNowSelected and IsNotSelected, and required for most voice lines.
	/// </summary>
	public bool isSelected;
	/// <summary>
	/// Result of the latest happy check, broadcast on every physics step by StateHappy.
	/// </summary>
	public bool isHappy;
	/// <summary>
	/// Tags of current neighbors. AddNeighbor never checks for duplicates and RemoveNeighbor drops
	/// only one match, so each add needs one matching remove.
	/// </summary>
	private UnityScript.Lang.Array neighbors;
	/// <summary>
	/// Stays null for Skunk and for unlisted tags, whose checks never read it.
	/// </summary>
	private UnityScript.Lang.Array goodNeighbors;
	private UnityScript.Lang.Array badNeighbors;
	private UnityEngine.GameObject boss;
	private UnityEngine.GameObject soundBoss;
	/// <summary>
	/// Root object's tag, read once in Start; it picks the neighbor lists and the check method.
	/// </summary>
	private string myTag;
	/// <summary>
	/// Last value sent through RecordHappy; starting at false means nothing is sent until the
	/// animal is first happy.
	/// </summary>
	private bool wasHappy;
	/// <summary>
	/// True in the MainMenu and PlayRoom scenes, where no level reporting or happy checks run.
	/// </summary>
	private bool isFreePlay;
	/// <summary>
	/// Set and cleared from outside through OutOfBounds and NotOutOfBounds; while true, HappyCheck
	/// forces sadness.
	/// </summary>
	private bool isOutOfBounds;
	
	public BasicAnimal() {}
	public virtual void Start()
	{
		this.boss = UnityEngine.GameObject.Find("PlayerController");
		this.soundBoss = UnityEngine.GameObject.Find("SoundHub");
		this.myTag = this.transform.root.tag;
		this.neighbors = new UnityScript.Lang.Array();
		// myTag must already be set here, or no case matches and both lists stay null.
		this.MakeNeighborLists();
		this.isFreePlay = UnityEngine.Application.loadedLevelName == "MainMenu" || UnityEngine.Application.loadedLevelName == "PlayRoom";
		if (!this.isFreePlay)
		{
			// Sends this game object to PlayerController so it can count the level's animals.
			this.boss.SendMessage("RecordNumberOfAnimals", this.gameObject);
			// neighbors is still empty here, so the initial state comes from isHappy's serialized
			// value, which defaults to false.
			this.InitHappy();
		}
	}
	public virtual void FixedUpdate()
	{
		if (!this.isFreePlay)
		{
			// Below y -1.5 the animal counts as fallen: unless the level is won or the difficulty
			// is Easy, it is hidden and Fail is sent again on every physics step.
			if (!(this.transform.position.y >= -1.5F))
			{
				if (!((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
				{
					if (UnityEngine.PlayerPrefs.GetString("Difficulty") != "Easy")
					{
						this.transform.root.gameObject.BroadcastMessage("disableRender");
						this.boss.SendMessage("Fail");
					}
				}
			}
		}
		// This runs in free play too; below y -10 the whole root object is destroyed.
		if (!(this.transform.position.y >= -10.0F))
		{
			UnityEngine.Object.Destroy(this.transform.root.gameObject);
		}
		this.StateHappy();
	}
	public virtual void LateUpdate()
	{
		if (!this.isFreePlay)
		{
			// A new coroutine starts every frame; each runs up to its first yield in the same
			// frame.
			this.StartCoroutine(this.HappyCheck());
		}
	}
	public virtual void AddNeighbor(string other)
	{
		this.neighbors.Add(other);
	}
	/// <summary>
	/// Linear scan that removes the first equal entry only. For example, [Cat, Bear, Cat] minus
	/// "Cat" leaves [Bear, Cat]; a tag that is not present changes nothing.
	/// </summary>
	public virtual void RemoveNeighbor(string other)
	{
		int a = 0;
		while(a < this.neighbors.length)
		{
			if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(other, this.neighbors[a]))
			{
				((System.Collections.IList)this.neighbors).RemoveAt(a);
				break;
			}
			a++;
		}
	}
	public virtual void MakeNeighborLists()
	{
		// The lists are not symmetric: a Cat lists Hippo as bad, yet a Hippo lists Cat as good.
		switch (this.myTag)
		{
			case "Bear"
			:
			{
				this.goodNeighbors = new UnityScript.Lang.Array(new object[] {"Bear", "Unicorn", "Pony", "Cat", "Hippo"});
				this.badNeighbors = new UnityScript.Lang.Array(new object[] {"Skunk"});
				break;
			}
			case "Unicorn"
			:
			{
				// UnicornHappyCheck reads only the bad list, so this entry has no effect.
				this.goodNeighbors = new UnityScript.Lang.Array(new object[] {"None"});
				this.badNeighbors = new UnityScript.Lang.Array(new object[] {"Skunk", "Bear", "Unicorn", "Cat", "Hippo"});
				break;
			}
			case "Pony"
			:
			{
				this.goodNeighbors = new UnityScript.Lang.Array(new object[] {"Unicorn"});
				this.badNeighbors = new UnityScript.Lang.Array(new object[] {"Skunk"});
				break;
			}
			case "Cat"
			:
			{
				this.goodNeighbors = new UnityScript.Lang.Array(new object[] {"Bear", "Unicorn", "Pony", "Cat"});
				this.badNeighbors = new UnityScript.Lang.Array(new object[] {"Skunk", "Hippo"});
				break;
			}
			case "Hippo"
			:
			{
				this.goodNeighbors = new UnityScript.Lang.Array(new object[] {"Bear", "Unicorn", "Pony", "Cat"});
				this.badNeighbors = new UnityScript.Lang.Array(new object[] {"Skunk"});
				break;
			}
			case "Skunk"
			:
			{
				this.badNeighbors = new UnityScript.Lang.Array(new object[] {"Skunk"});
				break;
			}
		}
	}
	public virtual System.Collections.IEnumerator HappyCheck()
	{
		// Once the level is won, isHappy is forced true without calling ReportHappy or
		// broadcasting.
		if (((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
		{
			this.isHappy = true;
			yield break;
		}
		// Snapshot of the earlier state, so reports and sounds fire only on a change.
		bool tempHappy = this.isHappy;
		// IsBroToy overrides every other rule and rebroadcasts goSad every frame while it holds.
		if (((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsBroToy())
		{
			this.isHappy = false;
			this.transform.root.gameObject.BroadcastMessage("goSad");
		}
		else
		{
			if (this.isOutOfBounds)
			{
				this.isHappy = false;
				this.transform.root.gameObject.BroadcastMessage("goSad");
			}
			else
			{
				// An unlisted tag leaves isHappy unchanged.
				switch (this.myTag)
				{
					case "Bear":
					{
						this.BearHappyCheck();
						break;
					}
					case "Unicorn":
					{
						this.UnicornHappyCheck();
						break;
					}
					case "Pony":
					{
						this.PonyHappyCheck();
						break;
					}
					case "Cat":
					{
						this.CatHappyCheck();
						break;
					}
					case "Hippo":
					{
						this.HippoHappyCheck();
						break;
					}
					case "Skunk":
					{
						this.SkunkHappyCheck();
						break;
					}
				}
			}
		}
		if (this.isHappy != tempHappy)
		{
			this.ReportHappy();
			if (this.isHappy)
			{
				this.transform.root.gameObject.BroadcastMessage("goHappy");
				// The 0.1 s wait runs before the win is checked again, so no line plays if the
				// level was won meanwhile.
				yield return new UnityEngine.WaitForSeconds(0.1F);
				if (!((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
				{
					// A selected Bear next to a Bear plays SayLoveBears and then SayCute as well.
					if (this.myTag == "Bear" && Boo.Lang.Runtime.RuntimeServices.op_Member("Bear", this.neighbors) && this.isSelected)
					{
						((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayLoveBears();
					}
					if (this.isSelected)
					{
						((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayCute();
					}
				}
			}
			else
			{
				this.transform.root.gameObject.BroadcastMessage("goSad");
				yield return new UnityEngine.WaitForSeconds(0.1F);
				if (!((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
				{
					if (Boo.Lang.Runtime.RuntimeServices.op_Member("Skunk", this.neighbors))
					{
						((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayStinkyPants();
					}
					// An unhappy Unicorn always has a bad neighbor, so it gets exactly one of
					// SayStinkyPants or SayUnicornsArePicky.
					if (this.myTag == "Unicorn" && !Boo.Lang.Runtime.RuntimeServices.op_Member("Skunk", this.neighbors))
					{
						((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayUnicornsArePicky();
					}
					if (this.myTag == "Pony" && this.isSelected)
					{
						((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SaySillyPony();
					}
				}
			}
		}
	}
	/// <summary>
	/// Bad tags win over good ones: any bad neighbor means unhappy, otherwise any good neighbor
	/// means happy, and no neighbors means unhappy. Example: [Cat, Skunk] is unhappy because Skunk
	/// matches in the first pass.
	/// </summary>
	public virtual void BearHappyCheck()
	{
		string n = null;
		System.Collections.IEnumerator badIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (badIterator.MoveNext())
		{
			object item = badIterator.Current;
			if (!(item is string))
			{
				// Non-string entries are coerced to string before the list lookup.
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.badNeighbors))
			{
				this.isHappy = false;
				return;
			}
		}
		System.Collections.IEnumerator goodIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (goodIterator.MoveNext())
		{
			object item = goodIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.goodNeighbors))
			{
				this.isHappy = true;
				return;
			}
		}
		this.isHappy = false;
	}
	/// <summary>
	/// Happy unless a neighbor is on the bad list, so an empty list or [Pony] gives happy.
	/// </summary>
	public virtual void UnicornHappyCheck()
	{
		string n = null;
		System.Collections.IEnumerator badIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (badIterator.MoveNext())
		{
			object item = badIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.badNeighbors))
			{
				this.isHappy = false;
				return;
			}
		}
		this.isHappy = true;
	}
	/// <summary>
	/// Same rule as BearHappyCheck with Pony's lists: only a Unicorn neighbor makes a Pony happy.
	/// </summary>
	public virtual void PonyHappyCheck()
	{
		string n = null;
		System.Collections.IEnumerator badIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (badIterator.MoveNext())
		{
			object item = badIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.badNeighbors))
			{
				this.isHappy = false;
				return;
			}
		}
		System.Collections.IEnumerator goodIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (goodIterator.MoveNext())
		{
			object item = goodIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.goodNeighbors))
			{
				this.isHappy = true;
				return;
			}
		}
		this.isHappy = false;
	}
	/// <summary>
	/// Example: [Bear, Hippo] is unhappy because Hippo is on Cat's bad list.
	/// </summary>
	public virtual void CatHappyCheck()
	{
		string n = null;
		System.Collections.IEnumerator badIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (badIterator.MoveNext())
		{
			object item = badIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.badNeighbors))
			{
				this.isHappy = false;
				return;
			}
		}
		System.Collections.IEnumerator goodIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (goodIterator.MoveNext())
		{
			object item = goodIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.goodNeighbors))
			{
				this.isHappy = true;
				return;
			}
		}
		this.isHappy = false;
	}
	/// <summary>
	/// Example: [Cat] is happy, and any Skunk neighbor makes it unhappy.
	/// </summary>
	public virtual void HippoHappyCheck()
	{
		string n = null;
		System.Collections.IEnumerator badIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (badIterator.MoveNext())
		{
			object item = badIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.badNeighbors))
			{
				this.isHappy = false;
				return;
			}
		}
		System.Collections.IEnumerator goodIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (goodIterator.MoveNext())
		{
			object item = goodIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.goodNeighbors))
			{
				this.isHappy = true;
				return;
			}
		}
		this.isHappy = false;
	}
	/// <summary>
	/// Unhappy only when another Skunk is a neighbor; otherwise happy, including with no neighbors.
	/// </summary>
	public virtual void SkunkHappyCheck()
	{
		string n = null;
		System.Collections.IEnumerator badIterator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(this.neighbors);
		while (badIterator.MoveNext())
		{
			object item = badIterator.Current;
			if (!(item is string))
			{
				item = Boo.Lang.Runtime.RuntimeServices.Coerce(item, typeof(System.String));
			}
			n = ((System.String)(item));
			if (Boo.Lang.Runtime.RuntimeServices.op_Member(n, this.badNeighbors))
			{
				this.isHappy = false;
				return;
			}
		}
		this.isHappy = true;
	}
	public virtual void ReportHappy()
	{
		// HappyCheck and InitHappy both call this, and the wasHappy guard keeps a repeated value
		// from being reported twice.
		if (this.isHappy != this.wasHappy)
		{
			this.boss.SendMessage("RecordHappy", this.isHappy);
			this.wasHappy = this.isHappy;
		}
	}
	public virtual void IsNowSelected()
	{
		this.isSelected = true;
		// Broadcasts to this object and its children, not to the root as the mood messages do.
		this.gameObject.BroadcastMessage("SparklesOn");
	}
	public virtual void IsNotSelected()
	{
		this.isSelected = false;
		this.gameObject.BroadcastMessage("SparklesOff");
	}
	public virtual bool getIsSelected()
	{
		return this.isSelected;
	}
	public virtual void InitHappy()
	{
		// Unlike HappyCheck, this reports and speaks at once, with no delay.
		this.ReportHappy();
		if (this.isHappy)
		{
			this.transform.root.gameObject.BroadcastMessage("goHappy");
			if (!((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
			{
				// Compares this object's own tag, not myTag, which holds the root's tag; the two
				// agree only when this script sits on the root.
				if (this.tag == "Bear" && Boo.Lang.Runtime.RuntimeServices.op_Member("Bear", this.neighbors) && this.isSelected)
				{
					((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayLoveBears();
				}
				if (this.isSelected)
				{
					((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayCute();
				}
			}
		}
		else
		{
			this.transform.root.gameObject.BroadcastMessage("goSad");
			if (!((SelectionManager)this.boss.GetComponent(typeof(SelectionManager))).IsLevelWon())
			{
				if (Boo.Lang.Runtime.RuntimeServices.op_Member("Skunk", this.neighbors))
				{
					((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayStinkyPants();
				}
				if (this.tag == "Unicorn" && !Boo.Lang.Runtime.RuntimeServices.op_Member("Skunk", this.neighbors))
				{
					((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SayUnicornsArePicky();
				}
				if (this.tag == "Pony" && this.isSelected)
				{
					((SoundController)this.soundBoss.GetComponent(typeof(SoundController))).SaySillyPony();
				}
			}
		}
	}
	public virtual void OutOfBounds()
	{
		this.isOutOfBounds = true;
	}
	public virtual void NotOutOfBounds()
	{
		this.isOutOfBounds = false;
	}
	public virtual void StateHappy()
	{
		// Sent on every physics step whether or not the state changed.
		this.transform.root.gameObject.BroadcastMessage("HappyState", this.isHappy);
	}
	public virtual void Main()
	{
	}
}
