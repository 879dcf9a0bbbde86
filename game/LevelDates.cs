using UnityEngine;
using System;

[Serializable]

public class LevelDates : MonoBehaviour
{
	/// <summary>
	/// The full solution of the level that GetDate read last; the hints take their digits from it.
	/// </summary>
	[NonSerialized]
	public static int[] levelDateComplete = new int[81];

	/// <summary>
	/// Builds the level stored under CnLevel (1..240) from its number, so a level is always the same:
	/// a solved grid has its digits, its bands and stacks and the lines inside them shuffled, which
	/// keeps it a valid sudoku, then cells are emptied, more in each later set. 0 is an empty cell.
	/// </summary>
	public virtual int[] GetDate()
	{
		int cnLevel = PlayerPrefs.GetInt("CnLevel");
		System.Random random = new System.Random(cnLevel);
		int[] digits = Shuffled(random, 9);
		int[] rows = Lines(random);
		int[] cols = Lines(random);
		int[] levelDate = new int[81];
		levelDateComplete = new int[81];
		for(int i = 0; i < 81; i++)
		{
			int r = rows[i / 9];
			levelDateComplete[i] = digits[(r * 3 + r / 3 + cols[i % 9]) % 9] + 1;
			levelDate[i] = levelDateComplete[i];
		}
		int[] cells = Shuffled(random, 81);
		for(int i = 0; i < EmptyCells(cnLevel); i++) levelDate[cells[i]] = 0;
		return levelDate;
	}

	/// <summary>
	/// Sets 1-20, 21-40, 41-80, 81-120, 121-180 and 181-240 empty 35, 40, 45, 50, 54 and 58 cells.
	/// </summary>
	public static int EmptyCells(int cnLevel)
	{
		if(cnLevel <= 20) return 35;
		if(cnLevel <= 40) return 40;
		if(cnLevel <= 80) return 45;
		if(cnLevel <= 120) return 50;
		if(cnLevel <= 180) return 54;
		return 58;
	}

	int[] Lines(System.Random random)
	{
		int[] bands = Shuffled(random, 3);
		int[] lines = new int[9];
		for(int b = 0; b < 3; b++)
		{
			int[] inBand = Shuffled(random, 3);
			for(int k = 0; k < 3; k++) lines[b * 3 + k] = bands[b] * 3 + inBand[k];
		}
		return lines;
	}

	int[] Shuffled(System.Random random, int count)
	{
		int[] order = new int[count];
		for(int i = 0; i < count; i++) order[i] = i;
		for(int i = count - 1; i > 0; i--)
		{
			int j = random.Next(i + 1);
			int t = order[i]; order[i] = order[j]; order[j] = t;
		}
		return order;
	}
}
