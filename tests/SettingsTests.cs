/*
 * Checks the settings panel and the sounds: both volume sliders are applied on their Set buttons,
 * stored, and read back into the sliders and audio sources on the next start. Each game sound
 * plays at the effects volume and is silent when that volume is 0. Play.Restart starts over with
 * the prefs written so far, which is what shows the values were stored.
 */
using UnityEngine;
using Xunit;

/// <summary>Settings and sounds.</summary>
public class SettingsTests
{
	[Fact]
	public void BothVolumesAreAppliedStoredAndReadBackOnTheNextStart()
	{
		Play.Start();
		Play.Do("press Setting ShowSetting");
		Assert.True(Play.Find("Setting/mypan").active);
		// The slider values only take effect on the Set presses, so those presses come after both
		// slides.
		Play.Do("slide Setting/effectsVolumeslider 0.3", "slide Setting/musicVolumeslider 0.2", "press Setting SetEffectsVolume", "press Setting SetMusicVolume", "key escape");
		Assert.False(Play.Find("Setting/mypan").active);
		// Escape from settings on the main menu returns to screen 0.
		Assert.Equal(0, ExitUI.cnMyGameStates);
		Assert.Equal(0.3f, Setting.effectsVolume);
		// The music volume goes both to the menu source on UIControl and to the game's GameBg.
		Assert.Equal(0.2f, Play.Get<AudioSource>("UIControl").volume);
		Assert.Equal(0.2f, Play.Get<AudioSource>("GameBg").volume);
		Play.Restart();
		Assert.Equal(0.3f, Setting.effectsVolume);
		Assert.Equal(0.3f, Play.Get<UISlider>("Setting/effectsVolumeslider").Value);
		Assert.Equal(0.2f, Play.Get<UISlider>("Setting/musicVolumeslider").Value);
		Assert.Equal(0.2f, Play.Get<AudioSource>("UIControl").volume);
	}

	[Fact]
	public void EachSoundPlaysAtTheEffectsVolumeAndNoneAtZero()
	{
		// 0.4 checks that sounds play; 0 checks that they are silenced while still carrying the
		// volume.
		foreach (float volume in new[] { 0.4f, 0f })
		{
			Play.Start("First", 1, "firstTimePlay", 1, "EffectsVolume", volume);
			Play.Level();
			int e = System.Array.IndexOf(Play.Board(), 0);
			// Tapping an empty cell, picking a digit and tapping again covers the game sounds; the
			// menu-button sound comes from opening the level.
			Play.Do("press Player/#" + e + " ClickBt", "press Player SetNumber_1", "press Player/#" + e + " ClickBt");
			foreach (string sound in new[] { "menu_buttons", "select", "put", "pickNumber", "tapBlank" })
			{
				AudioSource source = Play.Get<AudioSource>("SoundControl/" + sound);
				// A source plays only when the volume is above 0.
				Assert.Equal(volume > 0, source.isPlaying);
				Assert.Equal(volume, source.volume);
			}
		}
	}
}
