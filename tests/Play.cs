using System;
using System.IO;
using UnityEngine;

/// <summary>Runs the game through the host's shared scene, as a user at the host would.</summary>
static class Play
{
	static string prefsFile = Path.Combine(Path.GetTempPath(), "sudoku-test-prefs.txt");

	/// <summary>A new start of the game with these stored preferences (key, value pairs).</summary>
	public static void Start(params object[] prefs)
	{
		StandIn.Reset();
		for (int i = 0; i < prefs.Length; i += 2)
		{
			if (prefs[i + 1] is int) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
			else if (prefs[i + 1] is float) PlayerPrefs.SetFloat((string)prefs[i], (float)prefs[i + 1]);
			else PlayerPrefs.SetString((string)prefs[i], (string)prefs[i + 1]);
		}
		StandIn.SavePrefs(prefsFile);
		Scene.Build(prefsFile);
	}

	/// <summary>Quits and starts again with what was stored.</summary>
	public static void Restart()
	{
		Scene.Quit(prefsFile);
		Scene.Build(prefsFile);
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands) Scene.Command(command);
	}

	/// <summary>From the main menu into level 1 of set 1, after its loading screen.</summary>
	public static void Level(int set = 1, int tile = 0)
	{
		Do("press MainMenu PlayBt", "press SelectLevels SelectLevel" + set, "wait 0.5", "press Level" + set + "/#" + tile + " SelectLevel", "wait 2");
	}

	/// <summary>The current level's givens (0 for empty); LevelDates.levelDateComplete holds its solution.</summary>
	public static int[] Board() { return Get<LevelDates>("Player").GetDate(); }

	/// <summary>Writes the solution's digit into each empty cell but the last skip ones.</summary>
	public static void Solve(int skip = 0)
	{
		int[] board = Board();
		int[] solution = LevelDates.levelDateComplete;
		int left = System.Array.FindAll(board, d => d == 0).Length - skip;
		for (int i = 0; i < 81 && left > 0; i++)
			if (board[i] == 0) { Do("press Player SetNumber_" + solution[i], "press Player/#" + i + " ClickBt"); left--; }
	}

	/// <summary>What the game logs while the action runs.</summary>
	public static string Log(System.Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); } finally { Console.SetOut(console); }
		return log.ToString();
	}

	public static GameObject Find(string path) { return GameObject.Find(path); }

	public static T Get<T>(string path) where T : Component { return Find(path).GetComponent<T>(); }

	public static string Cell(int index) { return Get<SpriteText>("Player/#" + index + "/numberText").Text; }
}
