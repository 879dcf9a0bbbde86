using UnityEngine;
using System;
using Boo.Lang;
 
[Serializable]

public class GameBg : MonoBehaviour
{
	public Material myMaterial;
	private AudioClip bgSound;
	
	public virtual void Start()
	{
		NotificationCenter.DefaultCenter().AddObserver(this,"StopBgSound");
		NotificationCenter.DefaultCenter().AddObserver(this,"SetGameBgTextures");
	}
	
	/// <summary>
	/// Answers the StopBgSound notification by stopping the AudioSource on this GameObject.
	/// </summary>
	public virtual void StopBgSound()
	{
		audio.Stop();
	}

	public virtual void Main()
	{
	}
}
