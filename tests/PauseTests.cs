/*
 * Covers what happens around a running game: pause and continue, the help panel shown on a first
 * game, settings opened from the pause, and the background music. ExitUI.cnMyGameStates is checked
 * after each change as the code for the current screen: 8 paused, 12 help, 4 playing. The timer
 * bar falls while the game runs, so a pause is shown by a bar that stops moving.
 */
using UnityEngine;
using Xunit;

/// <summary>Pause, help and the game's background.</summary>
public class PauseTests
{
	static float Timer() { return Play.Get<UIProgressBar>("PlayerUI/timBar").Value; }

	[Fact]
	public void PauseStopsTheTimerAndContinueOrTheBackKeyResumeIt()
	{
		Play.Start("firstTimePlay", 1);
		// firstTimePlay 1 skips the help panel, which the second test shows appears without it.
		Play.Level();
		Play.Do("press UIControl PauseBt");
		Assert.True(Play.Find("Pauses/pausePanel").active);
		Assert.Equal(8, ExitUI.cnMyGameStates);
		float paused = Timer();
		Play.Do("wait 3");
		// Three seconds of waiting while paused must not move the bar at all.
		Assert.Equal(paused, Timer());
		Play.Do("press UIControl Continue", "wait 2");
		Assert.False(Play.Find("Pauses/pausePanel").active);
		Assert.True(Timer() < paused);
		paused = Timer();
		// Escape on the pause panel resumes exactly as Continue does.
		Play.Do("press UIControl PauseBt", "key escape", "wait 2");
		Assert.False(Play.Find("Pauses/pausePanel").active);
		Assert.Equal(4, ExitUI.cnMyGameStates);
		Assert.True(Timer() < paused);
	}

	[Fact]
	public void HelpShowsOnTheFirstGameAndTheBackKeyClosesIt()
	{
		Play.Start();
		Play.Level();
		// No firstTimePlay is stored, so the help panel opens over the level.
		Assert.True(Play.Find("Pauses/helpPanel").active);
		Assert.Equal(12, ExitUI.cnMyGameStates);
		Play.Do("key escape");
		Assert.False(Play.Find("Pauses/helpPanel").active);
		Assert.False(Play.Get<Renderer>("Alpha").enabled);
		Assert.Equal(4, ExitUI.cnMyGameStates);
	}

	[Fact]
	public void SettingsOpenedFromThePauseReturnToIt()
	{
		Play.Start("firstTimePlay", 1);
		Play.Level();
		Play.Do("press UIControl PauseBt", "press Setting InGameShowSetting");
		Assert.True(Play.Find("Setting/mypan").active);
		Assert.False(Play.Find("Pauses/pausePanel").active);
		Play.Do("press Setting BackSetting");
		Assert.False(Play.Find("Setting/mypan").active);
		Assert.True(Play.Find("Pauses/pausePanel").active);
		Assert.Equal(8, ExitUI.cnMyGameStates);
		// Escape from settings opened out of a pause skips the pause panel and goes straight back
		// to play, with timeScale restored to 1.
		Play.Do("press Setting InGameShowSetting", "key escape");
		Assert.False(Play.Find("Setting/mypan").active);
		Assert.False(Play.Find("Pauses/pausePanel").active);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(4, ExitUI.cnMyGameStates);
	}

	[Fact]
	public void AGamePlaysItsBackgroundAndMusicUntilTheMenuReturns()
	{
		Play.Start("First", 1, "MusicVolume", 0.3f);
		Play.Level();
		AudioSource music = Play.Get<AudioSource>("GameBg");
		Assert.True(music.isPlaying);
		Assert.Equal(0.3f, music.volume);
		// Game "First" 1 sets up the first background; its texture must be bg0.
		Assert.Equal("bg0", Play.Get<GameBg>("GameBg").myMaterial.mainTexture.name);
		Play.Do("press UIControl HideGames");
		// Hiding the game stops its music, and the menu's own source on UIControl plays instead.
		Assert.False(music.isPlaying);
		Assert.True(Play.Get<AudioSource>("UIControl").isPlaying);
	}
}
