/*
 * Switches the attached Light fully off or on when it receives LightsOff or LightsOn.
 */
using System;

[Serializable]
public class LightsOut : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void LightsOff()
	{
		light.enabled = false;
	}
	
	public virtual void LightsOn()
	{
		light.enabled = true;
	}
	
	public virtual void Main()
	{
	}
}
