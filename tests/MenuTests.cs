/*
 * Drives the main menu by clicking its buttons' style names. It checks the path of scenes to
 * level1, that the listener goes off only once music and sound are both off, and that the links
 * open and Escape quits.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MenusLeadFromMainMenuToTheFirstLevel()
	{
		// A click's frame ends by loading the requested scene, so Scene already names it.
		Run("click PlayButtonS");
		Assert.Equal("CarSelection", Scene);
		Run("click playS");
		Assert.Equal("Loading", Scene);
		Run("wait 3.1");
		Assert.Equal("LevelSelection", Scene);
		Run("click level1S", "click PlayButtonS");
		Assert.Equal("level1", Scene);
	}

	[Fact]
	public void ListenerGoesOffOnlyWithMusicAndSoundOff()
	{
		Run("click SoundS", "wait 0.1");
		Assert.True(Drawn("settingPanelS: "));
		Run("click musicS", "wait 0.1");
		Assert.True(Get<AudioListener>("Main Camera").enabled);
		Run("click soundOnOffS", "wait 0.1");
		Assert.False(Get<AudioListener>("Main Camera").enabled);
	}

	[Fact]
	public void LinksOpenAndEscapeQuits()
	{
		Run("click MoreGameS", "click RateUsS");
		Assert.Equal(1, Printed("Open URL https://play.google.com/store/apps/developer?id=Example+Studio"));
		Assert.Equal(1, Printed("Open URL https://play.google.com/store/apps/details?id=com.example.dragracing"));
		Assert.False(Engine.quit);
		Run("key Escape");
		Assert.True(Engine.quit);
	}
}
