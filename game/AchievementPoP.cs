/*
 * Slides the object to a fixed point two seconds after Start, springs it back to where it began at
 * the five-second mark, and destroys it once that return tween completes.
 */
using UnityEngine;
using System;
 
[Serializable]

public class AchievementPoP : MonoBehaviour
{
	private Vector3 targetPos;
	private Vector3 myPos;
	
	public virtual void Start()
	{
		myPos = transform.position;
		
		targetPos = new Vector3(0,355,-122);
		iTween.MoveTo(gameObject, iTween.Hash("position", targetPos, "time", 1, "delay", 2,"easetype","spring"));
		iTween.MoveTo(gameObject, iTween.Hash("position", myPos, "time", 1, "delay", 5, "easetype", "spring", "oncomplete", "AnimComplete", "oncompletetarget", gameObject));
	}
	
	public virtual void AnimComplete()   
	{
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
