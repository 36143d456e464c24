/*
 * Drives the hunting levels through the simulated engine and checks crocodile spawning and timing,
 * deer escape and failure rules, each deer's scripted run after a shot, and how the gun, bullets
 * and hits behave. Each test loads a level through the shared Level helper, advances time with
 * Engine.Run and reads the scene back by object name or tag. Deer tests often remove the other
 * deer so that one deer's movement and escape count can be timed on its own.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HuntTests : Play
{
	/// <summary>
	/// Escape count is read from the deer handler on the level object.
	/// </summary>
	static DeerHandlerScript Deers => Get<DeerHandlerScript> ("LevelHandler");

	/// <summary>
	/// Destroys the two other deer so only the kept one can move, escape or be counted.
	/// </summary>
	static void OnlyDeer (string kept)
	{
		foreach (var name in new[] { "Deer1", "Deer2", "Deer3" }.Where (n => n != kept)) Object.Destroy (Find (name));
	}

	[Fact]
	public void CrocodilesSpawnAtThePointsWhileTheLabelCountsDown ()
	{
		Level ("Crocodile");
		var points = new[] { At ("CrocodilePoint1"), At ("CrocodilePoint2"), At ("CrocodilePoint3") };
		// Time starts after OK: at 0.9 s the label reads 29 and no crocodile exists yet, so the
		// first spawn falls between 0.9 and 1.1 s.
		Engine.Run (0.9f);
		Assert.Equal ("29", Get<UILabel> ("TimerLabel").text);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Croco"));
		Engine.Run (0.2f);
		var first = GameObject.FindGameObjectsWithTag ("Croco").Single ();
		Assert.Contains (points, p => Vector3.Distance (p, first.transform.position) < 1);
		// At 4.1 s the label reads 25 and exactly two crocodiles exist, and the saved total
		// matches that count.
		Engine.Run (3);
		Assert.Equal ("25", Get<UILabel> ("TimerLabel").text);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Croco").Length);
		Assert.Equal (2, PlayerPrefs.GetInt ("TotalCrocodiles"));
	}

	[Fact]
	public void CrocodileLevelCompletesOnlyWhenTimeIsOutAndNoCrocodileIsLeft ()
	{
		// With only 2 s left, time runs out first; the crocodile still alive keeps the panel
		// hidden until it is destroyed.
		Level ("Crocodile").GetComponent<LevelHandlerForCrocodile> ().timeRemaining = 2;
		Engine.Run (3);
		Assert.False (Shows ("HuntCompletePanel"));
		Object.Destroy (GameObject.FindGameObjectsWithTag ("Croco").Single ());
		Engine.Run (0.3f);
		Assert.True (Shows ("HuntCompletePanel"));
		Assert.False (Shows ("GamePlayPanel") || Shows ("RadarCamera") || Shows ("GunView"));
		Assert.False (Get<FPSInputController> ("Player").enabled);
	}

	[Fact]
	public void CrocodileThatReachesTheCameraBitesOnceThenTheLevelFails ()
	{
		Level ("Crocodile");
		CrocodileAIScript biter = null;
		// Polls every 0.1 s for up to 30 s; if no crocodile starts biting, biter stays null and
		// the distance check fails the test.
		for (int i = 0; i < 300 && biter == null; i++) {
			Engine.Run (0.1f);
			biter = Object.FindObjectsOfType<CrocodileAIScript> ().FirstOrDefault (c => c.GetComponent<Animation> ().IsPlaying ("biteHigh"));
		}
		Assert.True (Vector3.Distance (biter.transform.position, Camera.main.transform.position) <= 3);
		// During the bite, time runs at 0.2 and the HUD is hidden; 1.5 s later the splatter and
		// failure show and time is back to 1.
		Assert.Equal (0.2f, Time.timeScale);
		Assert.False (Shows ("RadarCamera") || Shows ("GunView") || Shows ("GamePlayPanel") || Shows ("FailedPanel"));
		Engine.Run (1.5f);
		Assert.True (Shows ("RedSplatter") && Shows ("BlackImage") && Shows ("FailedPanel"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ThreeDeerShotBeforeAnyEscapesCompleteTheHunt ()
	{
		Level ("Deer");
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("Deer").Length);
		foreach (var deer in new[] { "Deer1", "Deer2", "Deer3" }) {
			// The 1.1 s wait outlasts the fire button's one-second hiding, so the next Shoot can
			// find it.
			Shoot (deer);
			Engine.Run (1.1f);
		}
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Deer"));
		Assert.True (Shows ("HuntCompletePanel") && Shows ("KillCamera"));
		// Killing the last deer shows the kill camera at 0.4 time scale, unlike the single kill
		// checked later, which keeps 1.
		Assert.Equal (0.4f, Time.timeScale);
		Assert.False (Shows ("DeerHUD") || Shows ("GunView") || Shows ("FailedPanel"));
	}

	[Theory]
	[InlineData (0, 1, false)]
	[InlineData (2, 0, true)]
	[InlineData (1, 2, true)]
	public void DeerHuntFailsWhenTwoEscapeOrAsManyAsAreLeft (int escaped, int killed, bool fails)
	{
		Level ("Deer");
		Deers.noOfDinoReach = escaped;
		foreach (var deer in new[] { "Deer1", "Deer2" }.Take (killed)) Object.Destroy (Find (deer));
		Engine.Run (0.3f);
		Assert.Equal (fails, Shows ("FailedPanel"));
		Assert.Equal (fails, !Shows ("DeerHUD") && !Shows ("GunView"));
		Assert.False (Shows ("HuntCompletePanel"));
	}

	[Fact]
	public void DeerOneEatsUntilTheShotThenRunsAndEscapesOnce24SecondsAfterItsFirstPoint ()
	{
		Level ("Deer");
		OnlyDeer ("Deer1");
		Engine.Run (50);
		Assert.Equal (0.5f, Find ("Deer1").GetComponent<Animation> ()["eat"].speed);
		Assert.Equal (0, Deers.noOfDinoReach);
		// Shooting at the sky startles the deer: it walks at 3.5 for about 2 s, then runs at 10.
		Shoot ();
		Engine.Run (1.9f);
		Assert.Equal (3.5f, Get<NavMeshAgent> ("Deer1").speed);
		Engine.Run (0.2f);
		Assert.True (Get<Animation> ("Deer1").IsPlaying ("jumpRun"));
		Assert.Equal (10, Get<NavMeshAgent> ("Deer1").speed);
		Near (At ("deerOneFirstDestination"), Get<NavMeshAgent> ("Deer1").destination);
		Engine.Run (3);
		Near (At ("deerOneDestination"), Get<NavMeshAgent> ("Deer1").destination);
		// Relative to the shot, the count is still 0 at 28.3 s, becomes 1 by 28.7 s, and stays 1
		// after 50 more seconds, so the escape is counted once.
		Engine.Run (23.2f);
		Assert.Equal (0, Deers.noOfDinoReach);
		Engine.Run (0.4f);
		Assert.Equal (1, Deers.noOfDinoReach);
		Engine.Run (50);
		Assert.Equal (1, Deers.noOfDinoReach);
	}

	[Fact]
	public void DeerTwoWalksItsPointsThenHandsOverOneSecondAfterTheShot ()
	{
		Level ("Deer");
		OnlyDeer ("Deer2");
		Engine.Run (0.1f);
		Near (At ("deer2Pos2"), Get<NavMeshAgent> ("Deer2").destination);
		Engine.Run (3);
		Near (At ("deer2Pos1"), Get<NavMeshAgent> ("Deer2").destination);
		RunsAfterTheShot<Deer2Ai, Deer2JumptoDest> ("Deer2", "jumpRun", 24);
	}

	[Fact]
	public void DeerThreeWandersThenRunsOneSecondAfterTheShotAndEscapesAfter16Seconds ()
	{
		Level ("Deer");
		OnlyDeer ("Deer3");
		// Deer3's destination, checked every second for 10 s, is always one of the Pos-tagged
		// points.
		var points = GameObject.FindGameObjectsWithTag ("Pos").Select (p => p.transform.position).ToArray ();
		for (int i = 0; i < 10; i++) {
			Engine.Run (1);
			Assert.Contains (points, p => Vector3.Distance (p, Get<NavMeshAgent> ("Deer3").destination) < 0.01f);
		}
		RunsAfterTheShot<DeerThreeAiScript, DeerRunningToDestination> ("Deer3", "running", 16);
	}

	// One second after the shot the deer's AI hands over to its run, which escapes after that many seconds.
	static void RunsAfterTheShot<TAi, TRun> (string deer, string clip, float escape) where TAi : Behaviour where TRun : Behaviour
	{
		Shoot ();
		Engine.Run (0.9f);
		Assert.False (Get<TRun> (deer).enabled);
		Engine.Run (0.2f);
		Assert.False (Get<TAi> (deer).enabled);
		Assert.True (Get<Animation> (deer).IsPlaying (clip));
		Assert.Equal (10, Get<NavMeshAgent> (deer).speed);
		Near (At ("hipoPos2"), Get<NavMeshAgent> (deer).destination);
		Engine.Run (6);
		Near (At ("deer3Destination"), Get<NavMeshAgent> (deer).destination);
		// Time since the shot is escape + 0.9 here and escape + 1.1 after the next step; for
		// escape 16 the count is 0 at 16.9 s and 1 at 17.1 s.
		Engine.Run (escape - 6.2f);
		Assert.Equal (0, Deers.noOfDinoReach);
		Engine.Run (0.2f);
		Assert.Equal (1, Deers.noOfDinoReach);
	}

	[Fact]
	public void DeadDeerDoesNotEscape ()
	{
		Level ("Deer");
		Engine.Run (1);
		// 100 damage kills Deer1 before it can run; after 30 s no escape has been counted.
		Get<Status_deer> ("Deer1").ApplyDamage (100, new Vector3 (0, 0, 1), 0);
		Engine.Run (30);
		Assert.Equal (0, Deers.noOfDinoReach);
	}

	[Fact]
	public void FireButtonShootsABulletAlongTheViewThatIsGoneAfterTwoSeconds ()
	{
		Level ("Hippo");
		Camera.main.transform.LookAt (new Vector3 (10, 2, 10));
		Tap ("FireButton");
		Assert.True (Gun.isFired);
		Engine.Run (0.1f);
		var bullet = Find ("Bullet(Clone)").transform.position - Camera.main.transform.position;
		// The bullet's offset from the camera must equal the view direction scaled to the same
		// length, so it flies along the view.
		Near (Camera.main.transform.forward * Vector3.Distance (bullet, new Vector3 ()), bullet);
		Engine.Run (2);
		Assert.Null (Find ("Bullet(Clone)"));
	}

	[Fact]
	public void HitsDamageTheDeerUntilItDiesAndPlayTheHitSound ()
	{
		Level ("Deer");
		// From 150 health one hit leaves 50, so each hit deals 100 and the second one kills.
		Get<Status_deer> ("Deer1").health = 150;
		var deer = At ("Deer1");
		Shoot ("Deer1");
		Engine.Run (0.1f);
		Assert.Equal (50, Get<Status_deer> ("Deer1").health);
		Assert.Equal ("hit", Get<AudioSource> ("HitSound").played.Single ().name);
		// The hit sound plays once, named hit, within 1.5 units of the deer.
		Assert.True (Vector3.Distance (deer, At ("HitSound")) < 1.5f);
		Engine.Run (1);
		Shoot ("Deer1");
		Engine.Run (0.1f);
		Assert.Null (Find ("Deer1"));
		// One kill out of three removes that deer but does not end the hunt.
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Deer").Length);
		Assert.False (Shows ("KillCamera"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void FireButtonHidesForOneSecondAfterAShot ()
	{
		Level ("Hippo");
		Tap ("FireButton");
		Assert.False (Shows ("FireButton"));
		// Hidden at 0.95 s and shown again by 1.05 s.
		Engine.Run (0.95f);
		Assert.False (Shows ("FireButton"));
		Engine.Run (0.1f);
		Assert.True (Shows ("FireButton"));
	}
}
