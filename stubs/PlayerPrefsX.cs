// Stand-in for PlayerPrefsX: int arrays kept in PlayerPrefs as comma-separated text.
using System;
using UnityEngine;

public static class PlayerPrefsX
{
	public static int[] GetIntArray(string key, int defaultValue, int defaultSize)
	{
		string text = PlayerPrefs.GetString(key);
		if (text.Length > 0) return Array.ConvertAll(text.Split(','), int.Parse);
		int[] array = new int[defaultSize];
		for (int i = 0; i < defaultSize; i++) array[i] = defaultValue;
		return array;
	}

	public static bool SetIntArray(string key, int[] array)
	{
		PlayerPrefs.SetString(key, string.Join(",", array));
		// Unlike PlayerPrefsX, which can return false when saving fails, this stub always returns
		// true.
		return true;
	}
}
