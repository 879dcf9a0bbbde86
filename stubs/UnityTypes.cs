// Stand-in for the Unity engine (UnityEngine): values, time, input, sound, settings and platform
// as the scripts use them. Nothing is drawn or heard; a sound only records that it plays.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return new Vector3(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
		}
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { t = Math.Max(0, Math.Min(1, t)); return a + (b - a) * t; }
		public static int Max(int a, int b) { return Math.Max(a, b); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>Scaled: the frame's seconds times timeScale.</summary>
		public static float deltaTime;
		public static float time;
	}

	/// <summary>Waits in scaled time, so it stands still while timeScale is 0.</summary>
	public class WaitForSeconds
	{
		public float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode { Space, Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
		public Vector2 deltaPosition;
	}

	/// <summary>Keys and touches are set by the host for one frame (StandIn.keysDown, StandIn.touches).</summary>
	public static class Input
	{
		public static bool GetKeyDown(string name) { return StandIn.keysDown.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
		public static int touchCount { get { return StandIn.touches.Length; } }
		public static Touch GetTouch(int index) { return StandIn.touches[index]; }
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public AudioClip clip;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Component
	{
		public bool enabled = true;
	}

	/// <summary>The art is missing: Load gives a blank placeholder texture of that name.</summary>
	public static class Resources
	{
		public static Object Load(string path) { return new Texture { name = path }; }
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		/// <summary>The game is an Android build: its shop, billing and events start only there.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
		public static void Quit() { StandIn.quitRequested = true; }
	}

	/// <summary>Kept in a file that the host reads at start and writes at quit (StandIn.LoadPrefs, SavePrefs).</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static float GetFloat(string key) { object v; return prefs.TryGetValue(key, out v) && v is float ? (float)v : 0; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { prefs[key] = value; }
	}
}
