/*
 * Checks that the loading scene shows one ad and leaves by 3.1 s, and that the first Escape closes
 * the ad while the second quits.
 */
using UnityEngine;
using Xunit;

public class AdTests : GameTest
{
	[Fact]
	public void LoadingScreenShowsAnAdThenMovesOnAfterThreeSeconds()
	{
		Run("load Loading", "wait 2.9");
		Assert.Equal(1, Printed("StartApp ad shown"));
		Assert.Equal("Loading", Scene);
		Run("wait 0.2");
		Assert.Equal("LevelSelection", Scene);
	}

	[Fact]
	public void BackClosesTheAdFirstThenQuits()
	{
		Run("load Loading", "wait 0.1", "key Escape");
		Assert.Equal(1, Printed("StartApp ad closed"));
		Assert.False(Engine.quit);
		Run("key Escape");
		Assert.True(Engine.quit);
	}
}
