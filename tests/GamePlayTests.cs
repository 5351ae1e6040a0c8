/*
 * Runs Example.Run once for each argument set and matches its last state line against a regular
 * expression. Arguments containing '=' preset preferences, and the rest are actions applied in
 * order.
 */
using UnityEngine;
using Xunit;

public class GamePlayTests
{
	[Theory]
	[InlineData ("level 2, pickups 1", "SelectedLevel=2", "Pickup")]
	[InlineData ("time 0, paused True.*chartboost", "Pause")]
	[InlineData ("time 1, paused False", "Pause", "Resume")]
	[InlineData ("complete True.*coins 60, unlocked 2.*interstitial", "SelectedLevel=1", "Level=1", "Coins=10", "LevelComplete")]
	[InlineData ("unlocked 1", "Level=1", "LevelComplete")]
	[InlineData ("next False.*unlocked 2", "SelectedLevel=2", "Level=2", "LevelComplete")]
	[InlineData ("complete True, failed False.*coins 50,", "LevelComplete", "LevelFail")]
	[InlineData ("failed True.*interstitial", "LevelFail")]
	[InlineData ("level 2", "SelectedLevel=1", "NextLevel")]
	[InlineData ("level 2", "SelectedLevel=2", "NextLevel")]
	[InlineData ("level 1, pickups 0.*video", "SelectedLevel=1", "Pickup", "Restart")]
	[InlineData ("scene 1, ad video", "Home")]
	public void Plays (string expected, params string[] arguments)
	{
		// Preferences are static, so clearing them keeps values from one case out of the next.
		PlayerPrefs.DeleteAll ();
		Assert.Matches (expected, Example.Run (arguments));
	}
}
