/*
 * Clicks through car and level selection. It checks the slide between car slots and its cap, the
 * price and unlock notice, the saved car, one chosen level at a time, and the ways back.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : GameTest
{
	[Fact]
	public void RightSlidesToTheNextCarAndStopsAtTheLast()
	{
		Run("load CarSelection", "click rightS", "wait 1");
		carselection selection = Get<carselection>("CarSelection");
		Assert.Equal(1, selection.counter);
		// Car 0's slot is at x 62, so car 1's is 24 further, at 86.
		Assert.Equal(86f, selection.transform.position.x);
		Run("click rightS", "wait 0.1");
		Assert.True(Drawn("priceRectS: Price: 2000000 dollars"));
		Run("click rightS", "click rightS", "click rightS");
		// From counter 2, three more clicks reach only 4, so 4 is the last car.
		Assert.Equal(4, selection.counter);
	}

	[Fact]
	public void UnlockShowsTheNoticeOnlyWithEnoughDollars()
	{
		// 1000000 dollars are enough for car 1 but not for car 2, whose price is 2000000.
		PlayerPrefs.SetInt("dollars", 1000000);
		Run("load CarSelection", "click rightS", "click unlockS", "wait 0.1");
		Assert.True(Drawn("waitS: "));
		Run("click rightS", "click unlockS", "wait 0.1");
		Assert.False(Drawn("waitS: "));
	}

	[Fact]
	public void PlaySavesTheCarAndBackReturnsToTheMenu()
	{
		PlayerPrefs.SetInt("carusing", 3);
		// Playing with car 0 overwrites the earlier 3.
		Run("load CarSelection", "click playS");
		Assert.Equal(0, PlayerPrefs.GetInt("carusing"));
		Assert.Equal("Loading", Scene);
		PlayerPrefs.SetInt("car1", 1);
		Run("load CarSelection", "click rightS", "click playS");
		Assert.Equal(1, PlayerPrefs.GetInt("carusing"));
		Run("load CarSelection", "click backS");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void OneLevelAtATimeAndPlayLoadsIt()
	{
		Run("load LevelSelection", "click level1S", "click level2S");
		levelSelection selection = Get<levelSelection>("LevelSelection");
		Assert.False(selection.level1C);
		Assert.True(selection.level2C);
		// level2SS clears the choice, so Play finds no level and the scene stays.
		Run("click level2SS", "click PlayButtonS");
		Assert.False(selection.level2C);
		Assert.Equal("LevelSelection", Scene);
		Run("click level2S", "click PlayButtonS");
		Assert.Equal("level2", Scene);
	}

	[Fact]
	public void BackAndEscapeReturnToCarSelection()
	{
		Run("load LevelSelection", "click backS");
		Assert.Equal("CarSelection", Scene);
		Run("load LevelSelection", "key Escape");
		Assert.Equal("CarSelection", Scene);
	}
}
