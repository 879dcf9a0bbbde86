/*
 * Checks the back key through the exit prompt on the main menu and the back, restart and warning
 * prompts in a level. It also checks the warning's turn-off button, the actions logged on coming
 * back on later days, and the sprite's layout on the 640×960 screen.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The back key, the exit prompt, the warning, coming back on later days and the layout.</summary>
public class BackKeyTests
{
	[Fact]
	public void OnTheMainMenuTheBackKeyAsksToExitNoHidesItYesQuits()
	{
		Play.Start();
		// Escape slides ExitUI in to x 0 and shows the Alpha overlay, and space puts it back at x
		// -600.
		Play.Do("key escape");
		Assert.Equal(0, Play.Find("ExitUI").transform.position.x);
		Assert.True(Play.Get<Renderer>("Alpha").enabled);
		Play.Do("key space");
		Assert.Equal(-600, Play.Find("ExitUI").transform.position.x);
		Assert.Equal(0, ExitUI.cnMyGameStates);
		Play.Do("press Pauses MenuShowPauses");
		Assert.True(Play.Find("Pauses/helpPanel").active);
		// With the help panel open, escape closes only that panel and leaves the state at 0.
		Play.Do("key escape");
		Assert.False(Play.Find("Pauses/helpPanel").active);
		Assert.Equal(0, ExitUI.cnMyGameStates);
		Play.Do("key escape", "press ExitUI NoBt");
		Assert.Equal(-600, Play.Find("ExitUI").transform.position.x);
		Assert.False(Play.Get<Renderer>("Alpha").enabled);
		Assert.False(Scene.Quitting);
		Play.Do("key escape", "press ExitUI YesBt");
		Assert.True(Scene.Quitting);
	}

	[Fact]
	public void InAGameTheBackKeyOpensTheBackMenuAndClosesEachPrompt()
	{
		Play.Start("firstTimePlay", 1);
		Play.Level();
		foreach (string prompt in new[] { "backMenuBar", "restartBar", "warningBar" })
		{
			if (prompt == "backMenuBar") Play.Do("key escape");
			else if (prompt == "restartBar") Play.Do("press UIControl RestartBt");
			else Play.Do("press Player/#" + Array.IndexOf(Play.Board(), 0) + " ClickBt");
			Assert.True(Play.Find("UIControl/" + prompt).active, prompt);
			Play.Do("key escape");
			Assert.False(Play.Find("UIControl/" + prompt).active, prompt);
			Assert.Equal(4, ExitUI.cnMyGameStates);
		}
	}

	[Fact]
	public void ThePickADigitWarningComesBackUntilItIsTurnedOff()
	{
		Play.Start("firstTimePlay", 1);
		Play.Level();
		int e = Array.IndexOf(Play.Board(), 0);
		string tap = "press Player/#" + e + " ClickBt";
		Play.Do(tap);
		Assert.Equal("", Play.Cell(e));
		Assert.Equal(20, ExitUI.cnMyGameStates);
		Play.Do("press UIControl okWarning");
		Assert.False(Play.Find("UIControl/warningBar").active);
		Play.Do(tap, "press UIControl dontRemindWarning");
		Assert.False(Play.Find("UIControl/warningBar").active);
		Play.Do(tap);
		Assert.False(Play.Find("UIControl/warningBar").active);
	}

	[Fact]
	public void ComingBackOnTheSecondToFourthDayCountedFromTheFirstCompletesItsAction()
	{
		string[] actions = { "played2ndday", "played3rdday", "played4thday" };
		for (int days = 1; days <= 3; days++)
		{
			// The extra hour puts each start more than days whole days after lastDate. For days 2,
			// only played3rdday is logged.
			string lastDate = DateTime.Now.AddDays(-days).AddHours(-1).ToBinary().ToString();
			string log = Play.Log(() => Play.Start("lastDate", lastDate));
			for (int i = 0; i < 3; i++) Assert.Equal(i == days - 1, log.Contains(actions[i]));
		}
		// A restart with the prefs from the last start logs played4thday again. After a fresh
		// start and a restart, lastDate holds the current time to within a minute.
		Assert.Contains("played4thday", Play.Log(Play.Restart));
		Play.Start();
		Play.Restart();
		Assert.InRange(DateTime.Now - DateTime.FromBinary(long.Parse(PlayerPrefs.GetString("lastDate"))), TimeSpan.Zero, TimeSpan.FromMinutes(1));
	}

	[Fact]
	public void TheSpriteLayoutScalesAndMovesToTheScreen()
	{
		Play.Start();
		Transform sprite = Play.Find("Sprite").transform;
		// The layout is made for 480×800. On 640×960, x 100 becomes about 133.333, y 50 becomes 60
		// and the scale becomes 1.333 by 1.2, each checked to 3 places.
		Assert.Equal(640 / 480f * 100, sprite.position.x, 3);
		Assert.Equal(960 / 800f * 50, sprite.position.y, 3);
		Assert.Equal(640 / 480f, sprite.localScale.x, 3);
		Assert.Equal(960 / 800f, sprite.localScale.y, 3);
	}
}
