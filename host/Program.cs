// The game's start: builds the scene as Unity would load it, then runs one typed command a line.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		string prefs = args.Length > 0 ? args[0] : "PlayerPrefs.txt";
		Scene.Build(prefs);
		string line;
		while (!Scene.Quitting && (line = Console.ReadLine()) != null) Scene.Command(line);
		Scene.Quit(prefs);
	}
}
