/*
 * Draws a colored, semi-transparent disc that turns green through goHappy and red through goSad.
 * Awake hides it in the menu and play-room scenes; elsewhere it picks one of two textures from the
 * saved discType preference, and toggleTexture flips and saves that choice. isDefaultTex remembers
 * the choice so later recolors restore the matching alpha. Under a Hippo-tagged root the disc
 * follows the Bouncer child, and every disc has its rotation reset to identity on each physics
 * step.
 */
using System;

[Serializable]
public class HappyDisc : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture tex1;
	public UnityEngine.Texture tex2;
	private UnityEngine.Quaternion fixedRotate;
	/// <summary>
	/// True while tex1 is shown; recolors use it to put back alpha 0.5 for tex1 or 0.7 for tex2.
	/// </summary>
	private bool isDefaultTex;
	private UnityEngine.Transform discAnchor;
	
	public HappyDisc()
	{
		fixedRotate = UnityEngine.Quaternion.identity;
	}
	
	public virtual void Awake()
	{
		if (UnityEngine.Application.loadedLevelName == "MainMenu" || UnityEngine.Application.loadedLevelName == "PlayRoom")
		{
			disableRender();
		}
		else
		{
			// Queue 2001 draws the disc just after default opaque geometry (2000) and before
			// Pillow at 2002.
			renderer.material.renderQueue = 2001;
			if (UnityEngine.PlayerPrefs.HasKey("discType"))
			{
				// A stored 1 selects tex2; any other stored value, like an absent key, falls back
				// to tex1.
				if (UnityEngine.PlayerPrefs.GetInt("discType") == 1)
				{
					isDefaultTex = false;
					renderer.material.mainTexture = tex2;
					UnityEngine.Color color = renderer.material.color;
					color.a = 0.7f;
					renderer.material.color = color;
				}
				else
				{
					isDefaultTex = true;
					renderer.material.mainTexture = tex1;
					UnityEngine.Color color = renderer.material.color;
					color.a = 0.5f;
					renderer.material.color = color;
				}
			}
			else
			{
				isDefaultTex = true;
				renderer.material.mainTexture = tex1;
				UnityEngine.Color color = renderer.material.color;
				color.a = 0.5f;
				renderer.material.color = color;
			}
		}
	}
	
	public virtual void Start()
	{
		if (transform.root.tag == "Hippo")
		{
			// Cached once here; FixedUpdate relies on a Bouncer existing under a Hippo root.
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
			// Follows the anchor exactly on x and y but sits 0.5 units lower on z.
			positionZ.z = discAnchor.transform.position.z - 0.5f;
			transform.position = positionZ;
		}
		// Runs for every disc, so it never keeps the parent's spin.
		transform.rotation = fixedRotate;
	}
	
	public virtual void LateUpdate()
	{
	}
	
	public virtual void goHappy()
	{
		// Assigning a full color resets alpha to 1, so the texture's alpha is reapplied below.
		renderer.material.color = UnityEngine.Color.green;
		if (isDefaultTex)
		{
			UnityEngine.Color color = renderer.material.color;
			color.a = 0.5f;
			renderer.material.color = color;
		}
		else
		{
			UnityEngine.Color color = renderer.material.color;
			color.a = 0.7f;
			renderer.material.color = color;
		}
	}
	
	public virtual void goSad()
	{
		renderer.material.color = UnityEngine.Color.red;
		if (isDefaultTex)
		{
			UnityEngine.Color color = renderer.material.color;
			color.a = 0.5f;
			renderer.material.color = color;
		}
		else
		{
			UnityEngine.Color color = renderer.material.color;
			color.a = 0.7f;
			renderer.material.color = color;
		}
	}
	
	public virtual void disableRender()
	{
		renderer.enabled = false;
	}
	
	public virtual void toggleTexture()
	{
		if (isDefaultTex)
		{
			renderer.material.mainTexture = tex2;
			UnityEngine.Color color = renderer.material.color;
			color.a = 0.7f;
			renderer.material.color = color;
			UnityEngine.PlayerPrefs.SetInt("discType", 1);
			isDefaultTex = false;
		}
		else
		{
			renderer.material.mainTexture = tex1;
			UnityEngine.Color color = renderer.material.color;
			color.a = 0.5f;
			renderer.material.color = color;
			UnityEngine.PlayerPrefs.SetInt("discType", 0);
			isDefaultTex = true;
		}
	}
	
	public virtual void Main()
	{
	}
}
