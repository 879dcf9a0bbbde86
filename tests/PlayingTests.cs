/*
 * Plays a level cell by cell: the pen and how its clashes are framed, tapping a given, the three
 * tools, hints, restart and moving on to the next level. StartLevel opens level 1 with the help
 * panel skipped and returns its givens, with 0 for an empty cell, indexed 0 to 80 row by row. A
 * cell is pressed through "Player/#i ClickBt" after a digit or tool button, so the selected digit
 * and tool carry over from one press to the next. Framed reads whether a cell's frame object is
 * active.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Playing a level: the pen, clashes, the tools, hints, restart and next level.</summary>
public class PlayingTests
{
	static bool Framed(int cell) { return Play.Find("Player/#" + cell + "/frame").active; }

	static int[] StartLevel()
	{
		Play.Start("firstTimePlay", 1);
		Play.Level();
		return Play.Board();
	}

	[Fact]
	public void APenDigitThatRepeatsInItsRowColumnOrBoxFramesTheClashingCells()
	{
		int[] board = StartLevel();
		int e = Array.IndexOf(board, 0);
		// box is the index of the top-left cell of e's box; for e = 40, r = 4, c = 4 and box = 27
		// + 3 = 30.
		int r = e / 9, c = e % 9, box = e / 27 * 27 + c / 3 * 3;
		// Each function maps k from 0 to 8 onto the cells of e's row, column and box.
		Func<int, int>[] units = { k => r * 9 + k, k => k * 9 + c, k => box + k / 3 * 9 + k % 3 };
		foreach (Func<int, int> unit in units)
		{
			int d = 0;
			// d becomes the first given in the unit, so placing it in e is sure to clash there.
			for (int k = 0; k < 9 && d == 0; k++) d = board[unit(k)];
			// The same cell e is written again on each turn, so only the newest digit counts.
			Play.Do("press Player SetNumber_" + d, "press Player/#" + e + " ClickBt");
			Assert.Equal(d.ToString(), Play.Cell(e));
			for (int i = 0; i < 81; i++)
			{
				// Same row, same column, or the same band of three rows and the same box column;
				// this is exactly the cells that share a unit with e.
				bool sees = i / 9 == e / 9 || i % 9 == e % 9 || (i / 27 == e / 27 && i % 9 / 3 == e % 9 / 3);
				// Only e and the givens that share a unit with e and hold d are framed; no other
				// cell may be.
				Assert.Equal(i == e || (sees && board[i] == d), Framed(i));
			}
		}
	}

	[Fact]
	public void MoreThanEightClashesInARowAndColumnAreAllFramed()
	{
		int[] board = StartLevel();
		// Lists the empty cells other than x in x's row or column; givens are left out so they
		// cannot clash with a pen digit.
		Func<int, int[]> seen = x => Enumerable.Range(0, 81).Where(i => i != x && board[i] == 0 && (i / 9 == x / 9 || i % 9 == x % 9)).ToArray();
		// The empty cell that sees the most other empty cells, so the list of cells is as long as
		// possible.
		int e = Enumerable.Range(0, 81).Where(i => board[i] == 0).OrderBy(i => -seen(i).Length).First();
		int[] cells = seen(e).Append(e).ToArray();
		// More than nine cells means more than eight clashes, since e joins its own list.
		Assert.True(cells.Length > 9);
		Play.Do("press Player SetNumber_1");
		foreach (int i in cells) Play.Do("press Player/#" + i + " ClickBt");
		Assert.All(cells, i => Assert.True(Framed(i)));
	}

	[Fact]
	public void TappingAGivenFramesTheCellsWithItsDigit()
	{
		int[] board = StartLevel();
		// The first given on the board.
		int given = Array.FindIndex(board, d => d != 0);
		Play.Do("press Player/#" + given + " ClickBt");
		// Every cell holding the same digit is framed, the tapped one included; empty cells hold 0
		// and are never framed.
		for (int i = 0; i < 81; i++) Assert.Equal(board[i] == board[given], Framed(i));
		Assert.Equal(new Color(1, 1, 0, 1), Play.Get<PackedSprite>("Player/#" + given + "/frame").color);
	}

	[Fact]
	public void TheToolsGoPenPencilEraserPenAndPencilOrEraserClearADigit()
	{
		int[] board = StartLevel();
		int e = Array.IndexOf(board, 0);
		string tap = "press Player/#" + e + " ClickBt";
		// Digit 3 is written with the pen, then the pen button moves the active tool to tool2.
		Play.Do("press Player SetNumber_3", tap, "press Player SetMySketchpadStatePen");
		Assert.True(Play.Find("PlayerUI/sketchpadOjb/tool2").active);
		Play.Do(tap, "press Player SetNumber_5", tap);
		// With tool2, tapping the cell clears its pen digit and keeps 3 and 5 as pencil marks.
		Assert.Equal("", Play.Cell(e));
		Assert.Equal("35", Play.Get<SpriteText>("Player/#" + e + "/pencilText").Text);
		Play.Do("press Player SetMySketchpadStatePencil", "press Player SetNumber_9", tap);
		// The pencil button makes tool1 active; a tap with 9 then empties the pencil marks.
		Assert.True(Play.Find("PlayerUI/sketchpadOjb/tool1").active);
		Assert.Equal("", Play.Get<SpriteText>("Player/#" + e + "/pencilText").Text);
		Play.Do("press Player SetMySketchpadStateEraser", tap);
		Assert.True(Play.Find("PlayerUI/sketchpadOjb/tool0").active);
		// The eraser button makes tool0 active, and the next tap puts 5 back in as a pen digit.
		Assert.Equal("5", Play.Cell(e));
		// Pen followed by pencil then clears the digit again.
		Play.Do("press Player SetMySketchpadStatePen", "press Player SetMySketchpadStatePencil", tap);
		Assert.Equal("", Play.Cell(e));
	}

	[Fact]
	public void AHintFillsTheFirstEmptyCellThreeTimesALevelAndNotWhilePaused()
	{
		int[] board = StartLevel();
		float Timer() => Play.Get<UIProgressBar>("PlayerUI/timBar").Value;
		int first = Array.IndexOf(board, 0);
		// A hint pressed while paused must not fill any cell.
		Play.Do("press UIControl PauseBt", "press Player SetNumberHelpBt", "press UIControl Continue");
		Assert.Equal("", Play.Cell(first));
		float before = Timer();
		Play.Do("press Player SetNumberHelpBt");
		Assert.Equal(LevelDates.levelDateComplete[first].ToString(), Play.Cell(first));
		// A hint costs about 90 of the bar's 1800 units, between 89 and 91.
		Assert.InRange(before - Timer(), 89 / 1800f, 91 / 1800f);
		Play.Do("press Player SetNumberHelpBt", "press Player SetNumberHelpBt", "press Player SetNumberHelpBt");
		// Five presses were made: one while paused did nothing, three succeeded, and the counter
		// ends at 0.
		Assert.Equal("x 0", Play.Get<SpriteText>("PlayerUI/tipsText").Text);
		// Exactly three empty cells hold digits, so the fourth hint fills nothing.
		Assert.Equal(3, Enumerable.Range(0, 81).Count(i => board[i] == 0 && Play.Cell(i) != ""));
	}

	[Fact]
	public void RestartAskedNoKeepsYesClearsThenNextLevelAndBackToTheList()
	{
		int[] board = StartLevel();
		int e = Array.IndexOf(board, 0);
		Play.Do("press Player SetNumber_1", "press Player/#" + e + " ClickBt", "press UIControl RestartBt");
		Assert.True(Play.Find("UIControl/restartBar").active);
		// The restart prompt is screen 10.
		Assert.Equal(10, ExitUI.cnMyGameStates);
		Play.Do("press UIControl RestartBtNo");
		Assert.False(Play.Find("UIControl/restartBar").active);
		Assert.Equal("1", Play.Cell(e));
		Play.Do("press UIControl RestartBt", "press UIControl RestartBtYes");
		Assert.Equal("", Play.Cell(e));
		Play.Solve();
		Play.Do("press UIControl NextLevelBt");
		// Next raises CnLevel from 1 to 2 and closes the win panel.
		Assert.Equal(2, PlayerPrefs.GetInt("CnLevel"));
		Assert.False(Play.Find("PlayerUI/winAnim").active);
		board = Play.Board();
		// The new board is rebuilt from level 2's givens, with nothing from level 1 left over.
		for (int i = 0; i < 81; i++) Assert.Equal(board[i] == 0 ? "" : board[i].ToString(), Play.Cell(i));
		Play.Do("press UIControl BackMenu");
		Assert.False(Play.Find("UIControl/myAnim").active);
		Assert.True(Play.Find("Level1").active);
		// Back from a game returns to set 1's level list, screen 2.
		Assert.Equal(2, ExitUI.cnMyGameStates);
	}
}
