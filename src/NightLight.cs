/*
 * Raises the Light to intensity 0.6 when LightsOff arrives and sets it to zero on LightsOn.
 */
using System;

[Serializable]
public class NightLight : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void LightsOff()
	{
		light.intensity = 0.6f;
	}
	
	public virtual void LightsOn()
	{
		light.intensity = 0;
	}
	
	public virtual void Main()
	{
	}
}
