/*
 * Turns this object's renderer and collider on or off together when the ShowAlpha and HideAlpha
 * notifications arrive, such as those ExitUI posts around its quit prompt.
 */
using UnityEngine;
using System;
 
[Serializable]

public class Alpha : MonoBehaviour
{
	public BoxCollider myCollider;
	
	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "ShowAlpha");
		NotificationCenter.DefaultCenter().AddObserver(this, "HideAlpha");
	}
	
	public virtual void ShowAlpha()
	{
		renderer.enabled = true;
		myCollider.enabled = true;
		Debug.Log("显示背景");
	}
	
	public virtual void HideAlpha()
	{
		renderer.enabled = false;
		myCollider.enabled = false;
	}

	public virtual void Main()
	{
	}
}
