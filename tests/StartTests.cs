/*
 * Follows the way from the main menu into a level and back out again. Set 1 and its first tile
 * load level 1 behind a loading animation, then the board shows the givens and the timer starts.
 * The back key then steps from the level list to the set list and on to the main menu, with the
 * screen code checked at each step.
 */
using UnityEngine;
using Xunit;

/// <summary>The start: from the main menu to a level and back, screen by screen.</summary>
public class StartTests
{
	[Fact]
	public void PlayThenSetOneAndItsFirstLevelLoadTheLevelsBoard()
	{
		Play.Start("firstTimePlay", 1);
		Play.Do("press MainMenu PlayBt", "press SelectLevels SelectLevel1", "wait 0.5", "press Level1/#0 SelectLevel");
		// The loading animation shows at once and is gone after two seconds.
		Assert.True(Play.Find("Loading/myAnim").active);
		Play.Do("wait 2");
		Assert.False(Play.Find("Loading/myAnim").active);
		Assert.Equal(1, PlayerPrefs.GetInt("CnLevel"));
		int[] givens = Play.Get<LevelDates>("Player").GetDate();
		// A given shows its digit and an empty cell shows nothing.
		for (int i = 0; i < 81; i++) Assert.Equal(givens[i] == 0 ? "" : givens[i].ToString(), Play.Cell(i));
		Assert.Equal(4, ExitUI.cnMyGameStates);
		Play.Do("wait 3");
		// The timer bar counts down from 1800; about three seconds of play leave it between 1796
		// and 1798.
		Assert.InRange(Play.Get<UIProgressBar>("PlayerUI/timBar").Value, 1796 / 1800f, 1798 / 1800f);
	}

	[Fact]
	public void BackKeyGoesFromALevelListToTheSetListAndTheMainMenu()
	{
		Play.Start();
		Play.Do("press MainMenu PlayBt", "press SelectLevels SelectLevel1", "wait 0.5");
		Assert.True(Play.Find("Level1").active);
		// Star1 is hidden while the level lists are showing and comes back with the main menu.
		Assert.False(Play.Get<Renderer>("Star1").enabled);
		Play.Do("key escape");
		Assert.False(Play.Find("Level1").active);
		Assert.True(Play.Find("SelectLevels/mainLevel").active);
		Play.Do("key escape");
		Assert.False(Play.Find("SelectLevels/mainLevel").active);
		Assert.True(Play.Get<Renderer>("Star1").enabled);
		Assert.Equal(0, ExitUI.cnMyGameStates);
	}
}
