/*
 * Acts as a trigger volume that reports to its own root hierarchy which tagged objects touch it.
 * It sends AddNeighbor on enter and RemoveNeighbor on exit, passing the other root's tag. Untagged
 * roots and colliders tagged Tail or Trigger are ignored, so each message names a tagged neighbor.
 * Under a Hippo root, the volume tracks the position of the Bouncer child on each physics step;
 * that child is found once in Start.
 */
using System;

[Serializable]
public class NeighborDetection : UnityEngine.MonoBehaviour
{
	private UnityEngine.GameObject boss;
	private UnityEngine.GameObject soundBoss;
	private UnityEngine.Transform discAnchor;
	
	public virtual void Start()
	{
		boss = UnityEngine.GameObject.Find("PlayerController");
		soundBoss = UnityEngine.GameObject.Find("SoundHub");
		if (transform.root.tag == "Hippo")
		{
			discAnchor = transform.root.GetComponentInChildren(typeof(Bouncer)).transform;
		}
	}
	
	public virtual void FixedUpdate()
	{
		if (transform.root.tag == "Hippo")
		{
			UnityEngine.Vector3 positionX = transform.position;
			positionX.x = discAnchor.transform.position.x;
			transform.position = positionX;
			UnityEngine.Vector3 positionY = transform.position;
			positionY.y = discAnchor.transform.position.y;
			transform.position = positionY;
			UnityEngine.Vector3 positionZ = transform.position;
			// Unlike the disc, there is no z offset: the volume stays centered on the anchor.
			positionZ.z = discAnchor.transform.position.z;
			transform.position = positionZ;
		}
	}
	
	public virtual void OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.transform.root.CompareTag("Untagged") || other.transform.CompareTag("Tail") || other.transform.CompareTag("Trigger"))
		{
			return;
		}
		transform.root.BroadcastMessage("AddNeighbor", other.transform.root.tag, UnityEngine.SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void OnTriggerExit(UnityEngine.Collider other)
	{
		if (other.transform.root.CompareTag("Untagged") || other.transform.CompareTag("Tail") || other.transform.CompareTag("Trigger"))
		{
			return;
		}
		transform.root.BroadcastMessage("RemoveNeighbor", other.transform.root.tag, UnityEngine.SendMessageOptions.DontRequireReceiver);
	}
	
	public virtual void Main()
	{
	}
}
