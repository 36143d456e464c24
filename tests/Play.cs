using UnityEngine;
using Xunit;

// The engine's state is global: one test at a time, each from a new scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play
{
	protected Play ()
	{
		Time.timeScale = 1;
		PlayerPrefs.DeleteAll ();
		Input.mouseButton = false;
		Input.touches = new Touch[0];
		Social.localUser.authenticated = false;
		Social.log.Clear ();
		Scenes.Register ();
	}

	protected static GameObject Find (string name) => GameObject.Find (name);
	protected static bool Shows (string name) => GameObject.Find (name) != null;
	protected static void Tap (string name) => GameObject.Find (name).SendMessage ("OnClick");

	protected static T Get<T> (string name) => GameObject.Find (name).GetComponent<T> ();
	protected static Vector3 At (string name) => GameObject.Find (name).transform.position;
	protected static void Near (Vector3 expected, Vector3 actual) => Assert.True (Vector3.Distance (expected, actual) < 0.01f, $"{expected} != {actual}");

	// A scene made for a component: the build runs as the level loads.
	protected static void Scene (System.Action build)
	{
		Engine.Scenes.Add (build);
		Engine.Load (Engine.Scenes.Count - 1);
	}

	// Aims at the object, or at the sky with none, and taps the fire button.
	protected static void Shoot (string name = null)
	{
		Camera.main.transform.LookAt (name == null ? new Vector3 (0, 100, 1) : At (name));
		Tap ("FireButton");
	}

	// The level as the splash leaves it, the animal saved as the menu would; OK taps the objective away.
	protected static LevelHandler Level (string animal, bool ok = true)
	{
		PlayerPrefs.SetString ("ChallangeModeAnimal", animal);
		Engine.Load (1);
		Engine.Run (0.1f);
		if (ok) Tap ("OK");
		return Find ("LevelHandler").GetComponent<LevelHandler> ();
	}
}
