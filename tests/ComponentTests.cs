using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;

public class ComponentTests : Play
{
	static GameObject MainCamera ()
	{
		var camera = Make ("Main Camera", 0, 2, 0, tag: "MainCamera");
		camera.AddComponent<Camera> ();
		return camera;
	}

	static void Facing (float pitch, float yaw, Transform t) => Near (Quaternion.Euler (pitch, yaw, 0) * new Vector3 (0, 0, 1), t.forward);

	[Fact]
	public void EnemyWithin36UnitsEndsTheGameOnceWhileAFartherOneKeepsComing ()
	{
		navMeshh chase = null;
		Scene (() => {
			MainCamera ().AddComponent<Animation> ();
			Camera.main.gameObject.AddComponent<RotateCamera> ();
			chase = Make ("Player").AddComponent<navMeshh> ();
			chase.PlayerBlood = Engine.Prefab (Make ("Blood", tag: "Blood"));
			chase.GameOverPanel = Make ("GameOverPanel", active: false);
			chase.GamePlayPanel = Make ("GamePlayPanel");
			chase.gameOverScore = Make ("ScoreLabel");
			chase.gameOverScore.AddComponent<UILabel> ();
			foreach (var z in new[] { 50, 200 }) {
				var enemy = Make ("Enemy", 0, 0, z, tag: "Enemy");
				enemy.transform.parent = Make ("EnemyBody" + z, 0, 0, z).transform;
				enemy.transform.parent.gameObject.AddComponent<NavMeshAgent> ();
			}
		});
		Health.Score = 7;
		Engine.Run (1);
		Assert.InRange (At ("EnemyBody50").z, 46.4f, 46.6f);
		Assert.False (Shows ("GameOverPanel"));
		Engine.Run (3.5f);
		Assert.True (Get<Animation> ("Main Camera").IsPlaying ("DyingCameraAnimation"));
		Assert.False (Get<RotateCamera> ("Main Camera").enabled);
		Assert.True (Shows ("GameOverPanel") && !Shows ("GamePlayPanel"));
		Assert.Equal ("Score:7", Get<UILabel> ("ScoreLabel").text);
		Assert.InRange (GameObject.FindGameObjectsWithTag ("Blood").Length, 1, 7);
		var stopped = At ("EnemyBody50");
		var far = At ("EnemyBody200");
		Engine.Run (1);
		Assert.Equal (new[] { "score LEADERBOARD_ID 7" }, Social.log);
		Near (stopped, At ("EnemyBody50"));
		Near (far - new Vector3 (0, 0, 3.5f), At ("EnemyBody200"));
		Assert.InRange (GameObject.FindGameObjectsWithTag ("Blood").Length, 1, 7);
	}

	[Fact]
	public void GeneralEnemyFacesAndHeadsForWhereTheCameraStoodAtItsStart ()
	{
		Scene (() => {
			MainCamera ();
			Make ("Enemy", 0, 2, 50).AddComponent<NavMeshAgent> ().gameObject.AddComponent<GeneralEnemyScript> ();
		});
		Engine.Run (0.1f);
		Camera.main.transform.position = new Vector3 (20, 2, 0);
		Engine.Run (1);
		Facing (0, 180, Find ("Enemy").transform);
		Near (new Vector3 (0, 2, 0), Get<NavMeshAgent> ("Enemy").destination);
		Near (new Vector3 (0, 2, 50 - 3.5f * 1.1f), At ("Enemy"));
	}

	[Theory]
	[InlineData (0, "Three")]
	[InlineData (1, "Five")]
	[InlineData (2, "One")]
	[InlineData (3, "Two")]
	[InlineData (4, "Two")]
	[InlineData (5, "Three")]
	public void WanderingAnimalHeadsForThePointAnimalPositionPicksThenForPointEight (int position, string point)
	{
		PlayerPrefs.SetInt ("AnimalPosition", position);
		Scene (() => {
			var names = new[] { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight" };
			for (int i = 0; i < names.Length; i++) Make ("destinationPoint" + names[i], 40 * i - 100, 0, 100);
			Make ("Animal").AddComponent<NavMeshAgent> ().gameObject.AddComponent<GeneralNonAttackingScript> ();
		});
		Engine.Run (0.1f);
		Near (At ("destinationPoint" + point), Get<NavMeshAgent> ("Animal").destination);
		Find ("Animal").transform.position = At ("destinationPoint" + point) + new Vector3 (0, 0, 9);
		Engine.Run (0.1f);
		Near (At ("destinationPointEight"), Get<NavMeshAgent> ("Animal").destination);
	}

	[Fact]
	public void LeftButtonDragTurnsTheCameraUntilReleased ()
	{
		Scene (() => MainCamera ().AddComponent<RotateCamera> ());
		Input.mousePosition = new Vector3 (100, 100, 0);
		Input.mouseButton = true;
		Engine.Run (1 / 60f);
		Input.mousePosition = new Vector3 (100 + Screen.width / 10f, 100 + Screen.height / 10f, 0);
		Engine.Run (10 / 60f);
		Facing (-6, 6, Camera.main.transform);
		Input.mouseButton = false;
		Engine.Run (0.5f);
		Facing (-6, 6, Camera.main.transform);
	}

	[Fact]
	public void TouchDragTurnsTheCameraInLandscapeWithinItsClamps ()
	{
		Scene (() => MainCamera ().AddComponent<touchCamera> ());
		Input.touches = new[] { new Touch { deltaPosition = new Vector2 (600, -600) } };
		Engine.Run (10 / 60f);
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		Facing (-6.9f, -76, Camera.main.transform);
		Engine.Run (10);
		Facing (30, -32, Camera.main.transform);
		Input.touches = new[] { new Touch { deltaPosition = new Vector2 (-6000, 6000) } };
		Engine.Run (10);
		Facing (-55, -150, Camera.main.transform);
	}

	[Fact]
	public void PointerTurnsTwoDegreesADragAndSaysWhenClicked ()
	{
		Scene (() => Make ("Pointer").AddComponent<pointerMover> ());
		var output = new StringWriter ();
		var console = System.Console.Out;
		System.Console.SetOut (output);
		Find ("Pointer").SendMessage ("OnDrag");
		Find ("Pointer").SendMessage ("OnDrag");
		Find ("Pointer").SendMessage ("OnClick");
		System.Console.SetOut (console);
		Near (Quaternion.Euler (0, 0, 4) * new Vector3 (1, 0, 0), Find ("Pointer").transform.right);
		Assert.Equal ("Sprite was clicked", output.ToString ().Trim ());
	}

	[Theory]
	[InlineData ("AK47", "ak47Fire")]
	[InlineData ("Shotgun", "shotgunFire")]
	[InlineData ("Sniper", "sniperFire")]
	[InlineData ("Pistol", null)]
	public void PlayFirePlaysThatGunsFireClipOnTheMainCamera (string gun, string clip)
	{
		Scene (() => MainCamera ().AddComponent<AudioSource> ());
		var sounds = Make ("Sounds").AddComponent<soundHandler> ();
		foreach (var field in typeof (soundHandler).GetFields (System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly)) field.SetValue (sounds, new AudioClip { name = field.Name });
		sounds.playFire (gun);
		Assert.Equal (clip, Get<AudioSource> ("Main Camera").played.SingleOrDefault ()?.name);
	}

	[Fact]
	public void TimerLabelShowsTheWholeSecondsLeft ()
	{
		Scene (() => {
			var timer = Make ("Timer").AddComponent<timerHandler> ();
			timer.timeRemaining = 10;
			timer.c = timer.gameObject.AddComponent<UILabel> ();
		});
		Engine.Run (0.5f);
		Assert.Equal ("9", Get<UILabel> ("Timer").text);
		Engine.Run (3);
		Assert.Equal ("6", Get<UILabel> ("Timer").text);
	}

	[Fact]
	public void RadarCameraRendersEachFrameThroughItsMaterial ()
	{
		Scene (() => Make ("Radar").AddComponent<Camera> ().gameObject.AddComponent<UltraRedRayCamera> ().mat = new Material ());
		Engine.Run (1 / 60f);
		var target = Get<Camera> ("Radar").targetTexture;
		var first = target.drawnFrom;
		Engine.Run (1 / 60f);
		Assert.Same (Get<UltraRedRayCamera> ("Radar").mat, target.drawnThrough);
		Assert.NotNull (target.drawnFrom);
		Assert.NotSame (first, target.drawnFrom);
	}

	static mySocialMedia SocialScene ()
	{
		Scene (() => {
			var social = Make ("Social").AddComponent<mySocialMedia> ();
			social.GPG = Make ("GPG", active: false);
			social.appID = "123";
			social.imageURL = "http://example.com/a b";
			social.GameName = "Deer & Crocodile";
			social.scoreWithTitle = "Score: 7";
			social.GameDescription = "Hunt!";
			social.GamePictureUrl = "http://example.com/p.png";
		});
		Engine.Run (1 / 60f);
		return Get<mySocialMedia> ("Social");
	}

	[Fact]
	public void SocialSignsInSharesAndShowsItsViews ()
	{
		var social = SocialScene ();
		social.authenticateUser ();
		Assert.True (UnityEngine.Social.localUser.authenticated && Shows ("GPG"));
		social.shareTOFB ();
		Assert.Equal ("http://www.facebook.com/dialog/feed?app_id=123&link=http%3A%2F%2Fexample.com%2Fa+b&name=Deer+%26+Crocodile"
			+ "&caption=Score%3A+7&description=Hunt!&picture=http%3A%2F%2Fexample.com%2Fp.png&redirect_uri=https%3A%2F%2Fwww.facebook.com%2F",
			Application.openedURL);
		social.showMyLeaderBoard ();
		social.showMyAchivements ();
		Assert.Equal (new[] { "leaderboard", "achievements" }, UnityEngine.Social.log);
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void UnlockReportsFullProgressOnlyWhenSignedIn (bool signedIn)
	{
		var social = SocialScene ();
		UnityEngine.Social.localUser.authenticated = signedIn;
		for (int i = 1; i <= 5; i++) social.unlockAchivements (i);
		Assert.Equal (signedIn ? Enumerable.Range (1, 5).Select (i => "progress ACHIEVEMENT_ID_" + i + " 1000") : new string[0], UnityEngine.Social.log);
	}
}
