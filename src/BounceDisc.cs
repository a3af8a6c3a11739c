/*
 * Renders a semi-transparent disc that is hidden in the MainMenu and PlayRoom scenes. On a Hippo,
 * it follows the Bouncer in the same hierarchy every physics step, offset 0.5 toward negative z.
 * On every animal, its rotation is reset to identity on each physics step, so the disc never turns
 * with its parent. disableRender is also reachable through the broadcast BasicAnimal sends when an
 * animal falls.
 */
using System;

[System.Serializable]
public class BounceDisc : UnityEngine.MonoBehaviour
{
	private UnityEngine.Quaternion fixedRotate = UnityEngine.Quaternion.identity;
	private UnityEngine.Transform discAnchor;
	
	public BounceDisc() {}
	public virtual void Awake()
	{
		if (UnityEngine.Application.loadedLevelName == "MainMenu" || UnityEngine.Application.loadedLevelName == "PlayRoom")
		{
			this.disableRender();
		}
		else
		{
			// In Unity, 2001 places it just after the default geometry queue of 2000.
			this.renderer.material.renderQueue = 2001;
			UnityEngine.Color color = this.renderer.material.color;
			// 0.3 alpha on a copy, then assigned back, since the color is returned by value.
			color.a = 0.3F;
			this.renderer.material.color = color;
		}
	}
	public virtual void Start()
	{
		if (this.transform.root.tag == "Hippo")
		{
			// Roots with other tags leave discAnchor null; FixedUpdate reads it only for Hippo.
			this.discAnchor = this.transform.root.GetComponentInChildren(typeof(Bouncer)).transform;
		}
	}
	public virtual void FixedUpdate()
	{
		if (this.transform.root.tag == "Hippo")
		{
			// Three separate writes that together set the position to the anchor's, minus 0.5 in
			// z.
			UnityEngine.Vector3 positionX = this.transform.position;
			positionX.x = this.discAnchor.transform.position.x;
			this.transform.position = positionX;
			UnityEngine.Vector3 positionY = this.transform.position;
			positionY.y = this.discAnchor.transform.position.y;
			this.transform.position = positionY;
			UnityEngine.Vector3 positionZ = this.transform.position;
			positionZ.z = this.discAnchor.transform.position.z - 0.5F;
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
