/*
 * Checks that the levels' data follows the rules the game rests on: every solution is a valid
 * sudoku, every given agrees with it, loading a level twice gives the same givens, and each later
 * set leaves more cells empty. Level() sets CnLevel, builds a fresh Player with a LevelDates
 * component and reads its givens. The tests then read LevelDates.levelDateComplete for that
 * level's solution, so GetDate must run first.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The rules the levels rest on: valid solutions, givens that agree, harder later sets.</summary>
public class LevelRulesTests
{
	static int[] Level(int level)
	{
		// Reset runs before CnLevel is written so that no earlier test's state leaks into the
		// level that is loaded.
		StandIn.Reset();
		PlayerPrefs.SetInt("CnLevel", level);
		return new GameObject("Player").AddComponent<LevelDates>().GetDate();
	}

	[Fact]
	public void EachLevelsGivensAgreeWithAValidSolutionAndRepeat()
	{
		for (int level = 1; level <= 240; level++)
		{
			int[] givens = Level(level);
			int[] solution = LevelDates.levelDateComplete;
			// A zero is an empty cell; any other given must equal the solution digit at the same
			// index.
			for (int i = 0; i < 81; i++) Assert.True(givens[i] == 0 || givens[i] == solution[i]);
			for (int unit = 0; unit < 9; unit++)
			{
				int row = 0, col = 0, box = 0;
				for (int k = 0; k < 9; k++)
				{
					// Each digit d sets bit d, so a unit holding exactly 1 to 9 gives 0x3FE; a
					// repeat or a zero leaves a bit clear or sets bit 0.
					row |= 1 << solution[unit * 9 + k];
					col |= 1 << solution[k * 9 + unit];
					// unit picks the box and k the cell inside it; for unit 4 and k 5, row 3 + 1 =
					// 4 and column 3 + 2 = 5 give cell 41.
					box |= 1 << solution[(unit / 3 * 3 + k / 3) * 9 + unit % 3 * 3 + k % 3];
				}
				Assert.Equal(0x3FE, row);
				Assert.Equal(0x3FE, col);
				Assert.Equal(0x3FE, box);
			}
			Assert.Equal(givens, Level(level));
		}
		Assert.NotEqual(Level(1), Level(2));
	}

	[Fact]
	public void LaterSetsHaveMoreEmptyCells()
	{
		int last = 0;
		// The first levels of the six sets; the gaps give set sizes 20, 20, 40, 40, 60 and 60, 240
		// levels in all.
		foreach (int first in new[] { 1, 21, 41, 81, 121, 181 })
		{
			int empty = System.Array.FindAll(Level(first), d => d == 0).Length;
			// The count must rise strictly from set to set, starting above 0.
			Assert.True(empty > last, "set starting at " + first);
			last = empty;
		}
	}
}
