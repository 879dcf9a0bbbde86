using UnityEngine;
using System;
 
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

	/// <summary>
	/// Posted by Player when a game starts and on the next level: the background stored under
	/// mainTextures goes on myMaterial, and the game music plays at the music volume.
	/// </summary>
	public virtual void SetGameBgTextures()
	{
		myMaterial.mainTexture = (Texture)Resources.Load("bg" + PlayerPrefs.GetInt("mainTextures"));
		audio.volume = Setting.musicVolume;
		audio.Play();
	}

	public virtual void Main()
	{
	}
}
