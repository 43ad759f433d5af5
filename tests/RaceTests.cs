/*
 * Drives a race by sending finish-line triggers and clicking buttons. It checks the countdown,
 * pausing, the win and loss results with their dollars and ads, and the perfect flag.
 */
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	static bool AIEnabled(string car) => Get<RCCAICarController>(car).enabled;

	[Fact]
	public void CountdownHoldsBothCarsUntilItEnds()
	{
		// The load's own frame still runs the old scene; the 15 frames that follow are level1's.
		Run("load level1", "wait 1.5");
		Assert.True(Drawn("raceStartCounterS: 4"));
		Assert.False(AIEnabled("Vulcan") || AIEnabled("Bullet350"));
		Run("wait 3");
		Assert.True(Drawn("raceStartCounterS: 1"));
		Run("wait 0.7");
		Assert.DoesNotContain(GUI.drawn, d => d.StartsWith("raceStartCounterS"));
		Assert.True(AIEnabled("Vulcan") && AIEnabled("Bullet350"));
	}

	[Fact]
	public void EachPauseFreezesTimeAndShowsOneAd()
	{
		Run("load level1", "click pauseS", "wait 0.5");
		// A time scale of 0 makes each frame's deltaTime 0.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, Printed("Unity ad shown"));
		Run("click pauseResumeS");
		Assert.Equal(1f, Time.timeScale);
		Run("click pauseS", "click pauseRestartS");
		Assert.Equal(2, Printed("Unity ad shown"));
		// One load plus one restart give two loads of level1.
		Assert.Equal(2, Printed("Scene level1 loaded"));
		Run("click pauseS", "click pauseMainMenuS");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void PlayerFirstWinsOnceAndNextLoadsTheNextLevel()
	{
		// Vulcan's Collider reaches the line before Bullet350's, so the player finishes first.
		Run("load level1", "wait 0.1", "send FinishLine OnTriggerEnter Vulcan", "send FinishLine OnTriggerEnter Bullet350", "wait 5");
		Assert.True(Drawn("poleS: 1000"));
		Assert.Equal(0f, Time.timeScale);
		Run("wait 1");
		Assert.Equal(1000, PlayerPrefs.GetInt("dollars"));
		Assert.Equal(1, Printed("Unity ad shown"));
		Assert.False(Get<RCCCarControllerV2>("Vulcan").enabled || Get<RCCCarControllerV2>("Bullet350").enabled);
		Run("click pauseNextS");
		Assert.Equal("level2", Scene);
	}

	[Fact]
	public void EnemyFirstCostsOnceAndRestartOrNextLoads()
	{
		// Each restart button is tried in its own round.
		foreach (string restart in new[] { "pauseRestartS", "pauseRestart1S" })
		{
			Run("load level2", "wait 0.1", "send FinishLine OnTriggerEnter Bullet350", "send FinishLine OnTriggerEnter Vulcan", "wait 6");
			Assert.True(Drawn("pauseRestart1S: "));
			Run("click " + restart, "wait 6");
			Assert.Equal("level2", Scene);
			Assert.False(levelFailed.isComplete);
		}
		Assert.Equal(-1000, PlayerPrefs.GetInt("dollars"));
		Assert.Equal(2, Printed("Heyzap ad shown"));
		// Each round loads level2 once and restarts it once: 2 rounds × 2 = 4.
		Assert.Equal(4, Printed("Scene level2 loaded"));
		Run("load level2", "wait 0.1", "send FinishLine OnTriggerEnter Bullet350", "send FinishLine OnTriggerEnter Vulcan", "wait 6", "click pauseNextS");
		Assert.Equal("level3", Scene);
		// After a loss, Next still loads level3, and "l1" stays 0.
		Assert.Equal(0, PlayerPrefs.GetInt("l1"));
	}

	[Fact]
	public void StopEventClearsThePerfectFlag()
	{
		Run("load level1");
		Assert.True(Get<Animator>("Perfect").GetBool("perfect"));
		// The message reaches every component of Perfect with a null argument.
		Run("send Perfect stop");
		Assert.False(Get<Animator>("Perfect").GetBool("perfect"));
	}
}
