/*
 * Checks winning a level: the win only comes when the board is right, and then stars, score,
 * WinLevel and records are written, followed by what shows next. Stars come from the time left on
 * the clock, and only a better result replaces a stored one. Levels are named "Stage set-tile", so
 * Play.Level(6, 59) opens Stage 6-60, level 181 + 59 = 240. After a win come the rate prompt after
 * level 2, the purchase message after level 20 while locked, and no level after 240.
 */
using UnityEngine;
using Xunit;

/// <summary>Winning a level: stars, score, records and what shows after.</summary>
public class WinTests
{
	[Fact]
	public void TheLastRightDigitWinsWithStarsScoreAndTheWinPanel()
	{
		Play.Start("firstTimePlay", 1);
		Play.Level();
		// One empty cell is left unsolved.
		Play.Solve(1);
		int last = System.Array.LastIndexOf(Play.Board(), 0);
		// Always a digit other than the right one, wrapping 9 to 1; a right 4 gives 5.
		int wrong = LevelDates.levelDateComplete[last] % 9 + 1;
		// A wrong last digit must not win.
		Play.Do("press Player SetNumber_" + wrong, "press Player/#" + last + " ClickBt");
		Assert.False(Play.Find("PlayerUI/winAnim").active);
		Play.Solve();
		Assert.True(Play.Find("PlayerUI/winAnim").active);
		Assert.Equal("Stage 1-1", Play.Get<SpriteText>("PlayerUI/levelNmaeText").Text);
		Assert.Equal(3, PlayerPrefs.GetInt("Star1"));
		Assert.Equal(1, PlayerPrefs.GetInt("WinLevel"));
		int score = PlayerPrefs.GetInt("Score1");
		// A fast win keeps almost the full 1800.
		Assert.InRange(score, 1790, 1800);
		Assert.Equal(score.ToString(), Play.Get<SpriteText>("PlayerUI/cnScoreText").Text);
		Assert.Equal(17, ExitUI.cnMyGameStates);
	}

	[Fact]
	public void StarsFollowTheTimeLeftAndOnlyBetterResultsAreKept()
	{
		Play.Start("firstTimePlay", 1, "WinLevel", 5);
		Play.Level();
		int[] stars = { 2, 1, 0 };
		// Waiting 560, 960 and 1360 units before solving gives 2, 1 and 0 stars.
		int[] waits = { 560, 960, 1360 };
		for (int run = 0; run < 3; run++)
		{
			Play.Do("press UIControl RestartBtYesWin", "wait " + waits[run]);
			Play.Solve();
			Assert.Equal(stars[run] / 3f, Play.Get<UIProgressBar>("PlayerUI/cnStarBar").Value);
		}
		Assert.Equal(2, PlayerPrefs.GetInt("Star1"));
		// WinLevel was already 5, and winning level 1 must not lower it.
		Assert.Equal(5, PlayerPrefs.GetInt("WinLevel"));
		// Only the first, fastest run is kept: about 1800 − 560, less the time spent getting
		// there.
		Assert.InRange(PlayerPrefs.GetInt("Score1"), 1230, 1240);
		Assert.Equal(PlayerPrefs.GetInt("Score1").ToString(), Play.Get<SpriteText>("PlayerUI/highScoreText").Text);
	}

	[Fact]
	public void AfterLevelTwoTheRatePromptShowsWhileRateIsZero()
	{
		Play.Start("firstTimePlay", 1, "WinLevel", 1);
		Play.Level(1, 1);
		Play.Solve();
		Assert.True(Play.Find("UIControl/rateBar").active);
		Play.Do("key escape");
		Assert.False(Play.Find("UIControl/rateBar").active);
		Assert.Equal(17, ExitUI.cnMyGameStates);
		// RestartBtYesWin replays the same level from the win screen.
		Play.Do("press UIControl RestartBtYesWin", "wait 1");
		Play.Solve();
		// The rate button opens the store page through OpenURL and closes the prompt.
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.puzzlegame", Play.Log(() => Play.Do("press UIControl rateNow")));
		Assert.False(Play.Find("UIControl/rateBar").active);
		Play.Do("press UIControl RestartBtYesWin", "wait 1");
		Play.Solve();
		// Once rateNow has been pressed, later wins no longer show the prompt.
		Assert.False(Play.Find("UIControl/rateBar").active);
	}

	[Fact]
	public void AfterLevelTwentyWhileLockedThePurchaseMessageShowsAndNextDoesNotGoOn()
	{
		Play.Start("firstTimePlay", 1, "WinLevel", 19);
		// Tile 19 of set 1 is level 20, the last one before the lock.
		Play.Level(1, 19);
		Play.Solve();
		Assert.True(Play.Find("Purchasebtn").active);
		Play.Do("key escape");
		Assert.False(Play.Find("Purchasebtn").active);
		Play.Do("press UIControl NextLevelBt");
		Assert.True(Play.Find("Purchasebtn").active);
		// Next shows the purchase message again and stays on level 20.
		Assert.Equal(20, PlayerPrefs.GetInt("CnLevel"));
		Play.Do("press Shops purchaseMsgBtn");
		Assert.True(Play.Find("Shops/myAnim").active);
	}

	[Fact]
	public void TheLastLevelIsStageSixSixtyAndNextGoesNoFurther()
	{
		Play.Start("firstTimePlay", 1, "UnlockNow", 1, "WinLevel", 239);
		Play.Level(6, 59);
		Play.Solve();
		Assert.Equal("Stage 6-60", Play.Get<SpriteText>("PlayerUI/levelNmaeText").Text);
		// Winning level 240 sets achievement state 13.
		Assert.Equal(1, PlayerPrefs.GetInt("AchievmentsState13"));
		Play.Do("press UIControl NextLevelBt");
		// There is no level after 240, so Next keeps CnLevel at 240.
		Assert.Equal(240, PlayerPrefs.GetInt("CnLevel"));
	}
}
