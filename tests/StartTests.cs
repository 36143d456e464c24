/*
 * Checks start-up: the splash scene loads the level exactly once after about two seconds, and the
 * saved challenge animal decides which handler and HUD the level turns on. The level pauses time
 * behind an objective until OK is tapped.
 */
using UnityEngine;
using Xunit;

public class StartTests : Play
{
	[Fact]
	public void SplashLoadsTheLevelOnceAfterTwoSeconds ()
	{
		int loads = 0;
		// Appending to scene 1's build counts every load of the level.
		Engine.Scenes[1] += () => loads++;
		Engine.Load (0);
		Engine.Run (1.9f);
		Assert.Equal (0, loads);
		Engine.Run (0.2f);
		Assert.Equal (1, loads);
		Assert.NotNull (Find ("LevelHandler"));
		Assert.Null (Find ("Splash"));
		Engine.Run (1);
		Assert.Equal (1, loads);
	}

	[Theory]
	[InlineData ("Crocodile", "CrocodileObjective")]
	[InlineData ("Hippo", "HippoObjective")]
	[InlineData ("Deer", "DeerObjective")]
	public void SavedAnimalPicksTheLevelThatWaitsForOk (string animal, string objective)
	{
		var level = Level (animal, ok: false);
		Assert.True (Shows (objective));
		// Time stays frozen until OK is tapped.
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (animal == "Crocodile", level.GetComponent<LevelHandlerForCrocodile> ().enabled);
		Assert.Equal (animal == "Crocodile", Shows ("RadarCamera"));
		Assert.Equal (animal != "Crocodile", Shows ("HippoHUD"));
		Assert.Equal (animal == "Hippo", level.GetComponent<HippoHandlerScript> ().enabled);
		Assert.Equal (animal == "Deer", level.GetComponent<DeerHandlerScript> ().enabled);
		Tap ("OK");
		Assert.False (Shows (objective));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void NoAnimalSavedMeansCrocodileAndAnUnknownOneStartsNoHandler ()
	{
		// Nothing is saved here, so the level falls back to the crocodile handler.
		Engine.Load (1);
		Engine.Run (0.1f);
		Assert.True (Find ("LevelHandler").GetComponent<LevelHandlerForCrocodile> ().enabled);
		// The objective left unanswered above froze time; restoring it shows that an unknown
		// animal never pauses time itself.
		Time.timeScale = 1;
		var level = Level ("Lion", ok: false);
		Assert.False (level.GetComponent<LevelHandlerForCrocodile> ().enabled || level.GetComponent<HippoHandlerScript> ().enabled
			|| level.GetComponent<DeerHandlerScript> ().enabled);
		Assert.Equal (1, Time.timeScale);
	}
}
