/*
 * Solves one level on a first play and checks the stored achievement states, the popup's move and
 * removal, and the gallery that the back menu opens. It then solves set 1's second level after a
 * restart to see where the new mark goes.
 */
using UnityEngine;
using Xunit;

/// <summary>Achievements, their popups and the gallery.</summary>
public class AchievementTests
{
	[Fact]
	public void FullLinesAndAThreeStarWinEarnOnceWithPopupsAndTheGalleryShowsThem()
	{
		Play.Start("firstTimePlay", 1);
		Play.Level();
		Play.Solve();
		// Achievements 1, 2, 3 and 5 are stored as earned and 4 is not, while popup object 4 is
		// shown.
		foreach (int earned in new[] { 1, 2, 3, 5 }) Assert.Equal(1, PlayerPrefs.GetInt("AchievmentsState" + earned));
		Assert.Equal(0, PlayerPrefs.GetInt("AchievmentsState4"));
		Assert.True(Play.Find("PlayerUI/chievmentsObjs/4").active);
		// After 3.5 seconds the popup sits at its shown position, and 3 seconds later it is
		// destroyed, so Find returns null.
		Play.Do("wait 3.5");
		Assert.Equal(new Vector3(0, 355, -122), Play.Find("PlayerUI/chievmentsObjs/4").transform.position);
		Play.Do("wait 3");
		Assert.Null(Play.Find("PlayerUI/chievmentsObjs/4"));

		Play.Do("key escape", "press Achievments SetAchievmentsState");
		Assert.Equal(3, ExitUI.cnMyGameStates);
		Assert.True(Play.Find("Achievments/bts/#0").active);
		Assert.False(Play.Find("Achievments/bts/#1").active);
		Assert.False(Play.Find("Achievments/bts/#6").active);
		Assert.True(Play.Find("Achievments/bts/#7").active);
		Assert.True(Play.Find("Achievments/newLog/#0").active);
		Assert.Contains("UNLOCK_WALLPAPER_01", Play.Log(() => Play.Do("press Achievments ShowBt1")));
		Assert.True(Play.Find("Achievments/picObj").active);
		Assert.Equal("1", Play.Get<Achievments>("Achievments").myMaterial.mainTexture.name);
		Assert.False(Play.Find("Achievments/newLog/#0").active);
		Play.Do("key escape");
		Assert.False(Play.Find("Achievments/picObj").active);
		// Opening the same wallpaper again logs no unlock. The two escapes close the picture and
		// then the gallery, which returns to y 1100 with the state at 0.
		Assert.DoesNotContain("UNLOCK_WALLPAPER_01", Play.Log(() => Play.Do("press Achievments ShowBt1", "key escape", "key escape")));
		Assert.Equal(1100, Play.Find("Achievments").transform.position.y);
		Assert.Equal(0, ExitUI.cnMyGameStates);

		Play.Restart();
		Play.Level(1, 1);
		Play.Solve();
		Play.Do("key escape", "press Achievments SetAchievmentsState");
		Assert.False(Play.Find("Achievments/newLog/#0").active);
		Assert.True(Play.Find("Achievments/newLog/#1").active);
	}
}
