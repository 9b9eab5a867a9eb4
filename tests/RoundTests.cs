using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
	[Fact]
	public void Time_trial_round_shows_its_hud_ends_when_its_length_has_run_and_opens_the_next_level()
	{
		string hud = Run("press Play Button", "press Time Trial Button", "press Level1UnLocked", "wait 3", "show");
		Assert.Contains("  [scoreBar]\n  [timeRunningBar]\n  0\n  00:03\n  [timeBar]\n  01:00\n", hud);
		string end = Run("wait 57", "show");
		Assert.Contains("buttons: GameOverBack button, GameOverRetry button", end);
		Assert.Contains("Time Elapsed\t\t\t\t01:00", end);
		Assert.Contains("Level2UnLocked", Run("press GameOverBack button", "press Time Trial Button", "show"));
	}
}
