/*
 * Shows tex1 on this object's material at start, and each ToggleBackdrop call swaps the material
 * between tex1 and tex2.
 */
using System;

[System.Serializable]
public class BackgroundSwap : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture tex1;
	public UnityEngine.Texture tex2;
	
	public BackgroundSwap() {}
	public virtual void Start()
	{
		this.renderer.material.mainTexture = this.tex1;
	}
	public virtual void Update()
	{
	}
	public virtual void ToggleBackdrop()
	{
		// Any texture other than tex1, including one set elsewhere, leads to tex1 being set.
		if (this.renderer.material.mainTexture == this.tex1)
		{
			this.renderer.material.mainTexture = this.tex2;
		}
		else
		{
			this.renderer.material.mainTexture = this.tex1;
		}
	}
	public virtual void Main()
	{
	}
}
