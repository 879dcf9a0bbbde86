/*
 * Drives the level-selection screens through Play's scripted presses, swipes and waits, then
 * checks what the set list and the per-set level lists show. Start's name–value pairs use the same
 * keys the tests later read from PlayerPrefs, such as WinLevel and Star21, so each test opens on a
 * chosen progress. Each test covers one rule: a tile shows its own level's stars, a locked set
 * opens the shop, tiles open up to the level after the last one won, and a swipe turns a page.
 */
using UnityEngine;
using Xunit;

/// <summary>The set and level lists.</summary>
public class LevelListTests
{
	[Fact]
	public void ASetsTilesShowTheirOwnLevelsStars()
	{
		// Star21 is read back on set 2's first tile (Level2/#0), so tile #0 of set n is level
		// 20·(n−1)+1 for the first sets; 3 stars fill the bar to 1.
		Play.Start("UnlockNow", 1, "WinLevel", 30, "Star21", 3);
		Play.Do("press MainMenu PlayBt", "press SelectLevels SelectLevel2", "wait 0.5");
		Assert.Equal(1f, Play.Get<UIProgressBar>("Level2/#0/myUIProgressBar").Value);
		Assert.Equal(0f, Play.Get<UIProgressBar>("Level2/#1/myUIProgressBar").Value);
	}

	[Fact]
	public void LockedSetsOpenTheShopAndASwipeMovesTheSetListAPage()
	{
		Play.Start();
		// With no UnlockNow, pressing set 2 shows the shop instead of the set's level list.
		Play.Do("press MainMenu PlayBt", "press SelectLevels SelectLevel2");
		Assert.True(Play.Find("Shops/myAnim").active);
		Assert.False(Play.Find("Level2").active);
		Play.Do("key escape");
		Assert.False(Play.Find("Shops/myAnim").active);
		Assert.Equal(1, ExitUI.cnMyGameStates);
		// The waits let the swipe animation settle before the position is read; −200 moves the set
		// list to about −512.
		Play.Do("wait 3", "swipe -200", "wait 3");
		Assert.InRange(Play.Find("SelectLevels/tr").transform.position.x, -515, -510);
	}

	[Fact]
	public void TilesOpenUpToTheLevelAfterTheLastWonAndShowTheirStars()
	{
		Play.Start("firstTimePlay", 1, "WinLevel", 2, "Star1", 2, "Star2", 1);
		Play.Do("press MainMenu PlayBt", "press SelectLevels SelectLevel1", "wait 0.5");
		// Expected bars for Star1 = 2 and Star2 = 1; level 3 has no stars yet, so its bar reads 0.
		float[] stars = { 0.65f, 0.33f, 0 };
		for (int tile = 0; tile < 3; tile++)
		{
			Assert.True(Play.Get<UIRadioBtn>("Level1/#" + tile).controlIsEnabled);
			Assert.Equal(stars[tile], Play.Get<UIProgressBar>("Level1/#" + tile + "/myUIProgressBar").Value);
		}
		// WinLevel 2 opens levels 1 to 3 only, so tile #3 (level 4) is disabled and its star bar
		// hidden.
		Assert.False(Play.Get<UIRadioBtn>("Level1/#3").controlIsEnabled);
		Assert.False(Play.Find("Level1/#3/myUIProgressBar").active);
		Play.Do("press Level1/#3 SelectLevel");
		// A disabled tile starts nothing, so CnLevel keeps its initial 0.
		Assert.Equal(0, PlayerPrefs.GetInt("CnLevel"));
		Play.Do("press Level1/#2 SelectLevel", "wait 2");
		// Winning level 3 raises the reach by one, so returning to the list enables tile #3.
		Play.Solve();
		Play.Do("press UIControl BackMenu");
		Assert.True(Play.Get<UIRadioBtn>("Level1/#3").controlIsEnabled);
		Assert.True(Play.Find("Level1/#3/myUIProgressBar").active);
	}

	[Fact]
	public void ASwipeTurnsTheLevelPageAndMovesItsMarker()
	{
		Play.Start("UnlockNow", 1);
		Play.Do("press MainMenu PlayBt", "press SelectLevels SelectLevel3", "wait 0.5");
		// Set 3 holds 40 level tiles, twice the 20 of set 1.
		Assert.Equal(40, Play.Find("Level3").transform.childCount);
		Play.Do("swipe -200", "wait 3");
		Assert.InRange(Play.Find("Level3").transform.position.x, -651, -645);
		Assert.True(Play.Find("Level3UI/pagesN/#1").active);
		Assert.False(Play.Find("Level3UI/pagesN/#0").active);
		Assert.True(Play.Get<UIRadioBtn>("Level3UI/pages/#1").Value);
		// Two more swipes leave the list where one swipe put it, so page #1 is the last page of
		// this set.
		Play.Do("swipe -200", "swipe -200", "wait 3");
		Assert.InRange(Play.Find("Level3").transform.position.x, -651, -645);
	}
}
