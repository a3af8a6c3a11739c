using System;

[System.Serializable]
public class BounceDisc : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// The disc's rotation is pinned to identity every physics step, so it never tilts with its
	/// parent.
	/// </summary>
	private UnityEngine.Quaternion fixedRotate = UnityEngine.Quaternion.identity;
	private UnityEngine.Transform discAnchor;
	
	public BounceDisc() {}
	public virtual void Awake()
	{
		// These two scenes never show the disc; in other levels it is drawn at 30% alpha with
		// render queue 2001, just after the default geometry queue of 2000.
		if (UnityEngine.Application.loadedLevelName == "MainMenu" || UnityEngine.Application.loadedLevelName == "PlayRoom")
		{
			this.disableRender();
		}
		else
		{
			this.renderer.material.renderQueue = 2001;
			float a = 0.3F;
			UnityEngine.Color black = this.renderer.material.color;
			black.a = a;
			UnityEngine.Color color = black;
			this.renderer.material.color = color;
		}
	}
	public virtual void Start()
	{
		// Only Hippo discs follow a Bouncer; for any other root the disc keeps its own position.
		if (this.transform.root.tag == "Hippo")
		{
			this.discAnchor = this.transform.root.GetComponentInChildren(typeof(Bouncer)).transform;
		}
	}
	public virtual void FixedUpdate()
	{
		if (this.transform.root.tag == "Hippo")
		{
			float anchorX = this.discAnchor.transform.position.x;
			UnityEngine.Vector3 positionX = this.transform.position;
			positionX.x = anchorX;
			this.transform.position = positionX;
			float anchorY = this.discAnchor.transform.position.y;
			UnityEngine.Vector3 positionY = this.transform.position;
			positionY.y = anchorY;
			this.transform.position = positionY;
			float anchorZ = this.discAnchor.transform.position.z;
			// The disc sits 0.5 units in front of the anchor on z, e.g. anchor z 3.0 puts the disc
			// at 2.5.
			float offsetZ = (anchorZ - 0.5F);
			UnityEngine.Vector3 positionZ = this.transform.position;
			positionZ.z = offsetZ;
			this.transform.position = positionZ;
		}
		this.transform.rotation = this.fixedRotate;
	}
	public virtual void disableRender()
	{
		this.renderer.enabled = false;
	}
	public virtual void Main()
	{
	}
}
