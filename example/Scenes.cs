// The host's scenes, built in code with the objects, names, tags and inspector values that the
// game's scripts look up: scene 0 the splash, scene 1 the level.
using UnityEngine;

public static class Scenes
{
	// What the example reports after each move, when it shows.
	public static readonly string[] Shown = { "DeerObjective", "CrocodileObjective", "HippoObjective", "GamePlayPanel",
		"HippoHUD", "DeerHUD", "HuntCompletePanel", "FailedPanel", "RedSplatter", "BlackImage", "RadarCamera",
		"KillCamera", "GunView", "FireButton" };

	public static void Register ()
	{
		Engine.Scenes.Clear ();
		Engine.Scenes.Add (() => Make ("Splash").AddComponent<SplashHandler> ());
		Engine.Scenes.Add (Level);
	}

	public static GameObject Make (string name, float x = 0, float y = 0, float z = 0, bool active = true, string tag = "Untagged")
	{
		var go = new GameObject (name) { tag = tag };
		go.transform.position = new Vector3 (x, y, z);
		go.SetActive (active);
		return go;
	}

	static GameObject Panel (string name, bool active, LevelHandler level)
	{
		var panel = Make (name, active: active);
		if (name.EndsWith ("Objective")) {
			var ok = Make ("OK").AddComponent<OnClickTarget> ();
			ok.transform.parent = panel.transform;
			ok.target = level.gameObject;
			ok.method = "ObjectiveOkClicked";
		}
		return panel;
	}

	static void Level ()
	{
		var player = Make ("Player");
		player.AddComponent<FPSInputController> ();
		var camera = Make ("Main Camera", 0, 2, 0, tag: "MainCamera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<Animation> ();
		var radar = Make ("RadarCamera", 0, 2, 0, false);
		radar.AddComponent<Camera> ();
		radar.AddComponent<UltraRedRayCamera> ().mat = new Material { name = "UltraRed" };

		var level = Make ("LevelHandler").AddComponent<LevelHandler> ();
		level.Player = level.fpsMain = player;
		level.RADARCam = radar;
		level.gamePlayPanel = Panel ("GamePlayPanel", true, level);
		level.pauseGamePanel = Panel ("PausePanel", false, level);
		level.huntCompletePanel = Panel ("HuntCompletePanel", false, level);
		level.FailedPanel = Panel ("FailedPanel", false, level);
		level.gamePlayPanelForHippo = Panel ("HippoHUD", true, level);
		level.HudPanelForDeerHunt = Panel ("DeerHUD", true, level);
		level.blackImage = Panel ("BlackImage", false, level);
		level.redSplaterImage = Panel ("RedSplatter", false, level);
		level.deerObjectivePanel = Panel ("DeerObjective", false, level);
		level.crocodileObjectivePanel = Panel ("CrocodileObjective", false, level);
		level.hippoObjectivePanel = Panel ("HippoObjective", false, level);
		level.gunView = Make ("GunView");
		level.m24_gun = Make ("m24");
		level.m24_gun.transform.parent = level.gunView.transform;
		level.m24_gun.AddComponent<Gun> ();

		var bullet = Make ("Bullet");
		bullet.AddComponent<Rigidbody> ();
		bullet.AddComponent<AS_Bullet> ();
		Engine.Prefab (bullet);
		var fire = Make ("FireButton");
		fire.AddComponent<FiringByToq> ().bullet = bullet;
		var delay = Make ("FireDelay").AddComponent<GunFireDelayHandler> ();
		delay.fireOnButton = fire;
		delay.fireDisableButton = Make ("FireButtonOff");
		var fireTarget = fire.AddComponent<OnClickTarget> ();
		fireTarget.target = delay.gameObject;
		fireTarget.method = "FireButtonClicked";

		var crocodiles = level.gameObject.AddComponent<LevelHandlerForCrocodile> ();
		crocodiles.enabled = false;
		crocodiles.timeRemaining = 30;
		crocodiles.c = Make ("TimerLabel").AddComponent<UILabel> ();
		crocodiles.allPos = new[] { Make ("CrocodilePoint1", -30, 0, 60), Make ("CrocodilePoint2", 0, 0, 70), Make ("CrocodilePoint3", 30, 0, 60) };
		var crocodile = Make ("Crocodile", tag: "Croco");
		crocodile.AddComponent<NavMeshAgent> ();
		crocodile.AddComponent<Animation> ();
		crocodile.AddComponent<CrocodileAIScript> ();
		crocodiles.crocodilePrefab = Engine.Prefab (crocodile);

		Make ("deerOneDestination", -60, 0, 200);
		Make ("deerOneFirstDestination", -30, 0, 60);
		Make ("deer2Pos1", 10, 0, 70);
		Make ("deer2Pos2", 20, 0, 50);
		Make ("hipoPos2", 40, 0, 90);
		Make ("deer3Destination", 60, 0, 200);
		Make ("Pos", -5, 0, 65, tag: "Pos");
		Make ("Pos", 5, 0, 70, tag: "Pos");
		Make ("Pos", 0, 0, 55, tag: "Pos");
		var kill = Make ("KillCamera", active: false);
		var sounds = new[] { new AudioClip { name = "hit" } };

		var deers = level.gameObject.AddComponent<DeerHandlerScript> ();
		deers.enabled = false;
		deers.deer1 = Deer ("Deer1", -10, 40);
		deers.deer1.AddComponent<DeerOneAIScript> ();
		var hit1 = deers.deer1.AddComponent<hitBody_deer> ();
		hit1.dCamera = kill;
		hit1.Sounds = sounds;
		deers.deer1.AddComponent<Status_deer> ();
		deers.deer2 = Deer ("Deer2", 20, 40);
		deers.deer2.AddComponent<Deer2Ai> ();
		var jump = deers.deer2.AddComponent<Deer2JumptoDest> ();
		jump.enabled = false;
		jump.firstPos = GameObject.Find ("hipoPos2");
		jump.destinationPos = GameObject.Find ("deer3Destination");
		var hit2 = deers.deer2.AddComponent<HitBodyy_2Deer> ();
		hit2.dCamera = kill;
		hit2.Sounds = sounds;
		deers.deer2.AddComponent<Status_2Deer> ();
		deers.deer3 = Deer ("Deer3", 0, 60);
		deers.deer3.AddComponent<DeerThreeAiScript> ();
		deers.deer3.AddComponent<DeerRunningToDestination> ().enabled = false;
		var hit3 = deers.deer3.AddComponent<hitBodyDeer3> ();
		hit3.dCamera = kill;
		hit3.Sounds = sounds;
		deers.deer3.AddComponent<Status_Deer3> ();
		foreach (var deer in new[] { deers.deer1, deers.deer2, deers.deer3 }) deer.SetActive (false);

		level.gameObject.AddComponent<HippoHandlerScript> ().enabled = false;
	}

	static GameObject Deer (string name, float x, float z)
	{
		var deer = Make (name, x, 0, z, tag: "Deer");
		deer.AddComponent<NavMeshAgent> ();
		deer.AddComponent<Animation> ();
		return deer;
	}
}

// The host's part of an NGUI button: its On Click list calls a public method on a target object.
public class OnClickTarget : MonoBehaviour
{
	public GameObject target;
	public string method;

	void OnClick () => target.SendMessage (method);
}
