/*
 * Runs the crocodile hunt. From one second after Start it spawns a crocodile prefab at a random
 * one of three points every three seconds and saves the running count as TotalCrocodiles. Update
 * counts timeRemaining down into label c and stops spawning once it is spent. A 0.2-second checker
 * shows the hunt-complete panel when time is out and no Croco-tagged object remains.
 */
using UnityEngine;

public class LevelHandlerForCrocodile : MonoBehaviour {

	bool isAddShown;
	public GameObject crocodilePrefab;

	public GameObject[] allPos;
	public float timeRemaining;

	public UILabel c;

	GameObject objFinder;
	GameObject gamePlayPanel;
	GameObject HuntCompeletePanel;
	GameObject fpsObj;
	GameObject gunView;
	GameObject m24Gun;
	GameObject RadarCamera;

	int noOfCrodilesCreate;

	void Start () 
	{
		isAddShown = false;
		noOfCrodilesCreate = 0;
		// Resets the saved total to zero before the first spawn raises it.
		PlayerPrefs.SetInt ("TotalCrocodiles", noOfCrodilesCreate);

		InvokeRepeating ("CreateCrocodile", 1.0f, 3.0f);
		InvokeRepeating ("CrocodileChecker", 0.2f, 0.2f);

		objFinder = GameObject.Find ("LevelHandler");
		gamePlayPanel = objFinder.GetComponent<LevelHandler> ().gamePlayPanel;
		HuntCompeletePanel = objFinder.GetComponent<LevelHandler> ().huntCompletePanel;
		gunView = objFinder.GetComponent<LevelHandler> ().gunView;
		m24Gun = objFinder.GetComponent<LevelHandler> ().m24_gun;
		RadarCamera = objFinder.GetComponent<LevelHandler> ().RADARCam;
	}

	void Update () 
	{
		// The cast truncates, so 12.7 shows 12; from -1 down the label keeps its last value, 0.
		timeRemaining -= Time.deltaTime;
		int seconds = (int)timeRemaining;
		if (seconds >= 0) {

			c.text = seconds.ToString ();
		}
		if (timeRemaining <= 0) {

			// Repeats every frame after time is out, with no further effect after the first.
			CancelInvoke ("CreateCrocodile");

		}

	}

	private void CreateCrocodile()
	{
		// Index 0 to 2, so allPos needs at least three entries.
		int r = Random.Range (0, 3);


		noOfCrodilesCreate++;
		PlayerPrefs.SetInt ("TotalCrocodiles", noOfCrodilesCreate);
		Instantiate (crocodilePrefab, allPos [r].transform.position, allPos [r].transform.rotation);

	}

	private void CrocodileChecker()
	{
		GameObject[] allCrocodiles = GameObject.FindGameObjectsWithTag ("Croco");

		// Both are required: clearing every crocodile while time remains doesn't end the hunt.
		if (allCrocodiles.Length <= 0 && timeRemaining <= 0) 
		{

			HideGun ();

			gamePlayPanel.SetActive (false);
			HuntCompeletePanel.SetActive (true);
			RadarCamera.SetActive (false);
			if (!isAddShown) {

				isAddShown = true;
				ShowIntersertialAdds ();

			}
			// Stopping the repeat shows the complete panel only once.
			CancelInvoke ("CrocodileChecker");

		}
	}

	private void HideGun()
	{
		
		GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled = false;
		gunView.SetActive (false);

		if (m24Gun.GetComponent<Gun> ().Zooming) {



			m24Gun.GetComponent<Gun> ().Zooming = false;

		}
	}

	private void ShowIntersertialAdds()
	{
		
	}
}
