/*
 * Renders at queue 2002, so it is drawn after the 2001 disc.
 */
using System;

[Serializable]
public class Pillow : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		renderer.material.renderQueue = 2002;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void Main()
	{
	}
}
