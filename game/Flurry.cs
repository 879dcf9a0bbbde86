/*
 * A MonoBehaviour whose Start, OnApplicationQuit and Main bodies are all empty, so attaching it
 * has no effect.
 */
using UnityEngine;
using System;
using System.Runtime.CompilerServices;

 
[Serializable]

public class Flurry : MonoBehaviour
{
	
	public virtual void Start()
	{
	}
	
	public virtual void OnApplicationQuit()
	{
	}

	public virtual void Main()
	{
	}
}
