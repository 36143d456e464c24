/*
 * Sends a NavMeshAgent toward the main camera's start position, and one scaled second later lets
 * Update watch its remaining distance. Within 3 units it plays a bite, slows time to 0.2, and
 * turns off player input, the gun view and the radar camera. RRR then shows the failure screens
 * and restores normal time.
 */
using UnityEngine;

public class CrocodileAIScript : MonoBehaviour {

	private NavMeshAgent agent;
	private bool isGameStart;
	private GameObject objFinder;
	private GameObject failedPanel;
	private GameObject gamePlayPanel;
	private GameObject redSplater;
	private GameObject blackImage;
	private GameObject gunView;
	private GameObject m24Gun;
	private GameObject RadarCamera;
	private bool isAddsShow;


	void Start () {
		isGameStart = false;
		this.isAddsShow = false;
		Invoke ("GameStart", 1.0f);
		this.transform.LookAt (Camera.main.transform.position);
		agent = GetComponent<NavMeshAgent> ();
		// The destination is set only once, so the crocodile heads for where the camera stood at
		// start, not where it moves afterwards.
		agent.destination = Camera.main.transform.position;
		objFinder = GameObject.Find ("LevelHandler");
		this.failedPanel = objFinder.GetComponent<LevelHandler> ().FailedPanel;
		this.gamePlayPanel = objFinder.GetComponent<LevelHandler> ().gamePlayPanel;
		this.redSplater = objFinder.GetComponent<LevelHandler> ().redSplaterImage;
		this.blackImage = objFinder.GetComponent<LevelHandler> ().blackImage;
		this.gunView = objFinder.GetComponent<LevelHandler> ().gunView;
		this.m24Gun = objFinder.GetComponent<LevelHandler> ().m24_gun;
		this.RadarCamera = objFinder.GetComponent<LevelHandler> ().RADARCam;
	}
	
	
	void Update () {
		if (isGameStart == true && agent.remainingDistance <= 3f) {
			Time.timeScale = 0.2f;
			GetComponent<Animation> ().Play ("biteHigh");
			RadarCamera.SetActive (false);
			agent.speed = 0f;
			HideGun ();
			gamePlayPanel.SetActive (false);
			// Clearing the flag makes the catch sequence run only once.
			isGameStart = false;
			// Invoke follows scaled time, so at 0.2 this 0.3 delay lasts about 1.5 real seconds.
			Invoke ("RRR", 0.3f);

			//adds
			if (isAddsShow == false) {
				isAddsShow = true;
				ShowIntersertialAdds ();
			}
		}
	}

	void RRR () {
		redSplater.SetActive (true);
		blackImage.SetActive (true);
		failedPanel.SetActive (true);
		// This undoes the slow motion set in Update.
		Time.timeScale = 1;
	}

	void GameStart () {
		isGameStart = true;
	}

	void HideGun () {
		GameObject.Find ("Player").GetComponent<FPSInputController> ().enabled = false;
		gunView.SetActive (false);

		if (m24Gun.GetComponent<Gun> ().Zooming == true) {
			m24Gun.GetComponent<Gun> ().Zooming = false;
		}
	}

	void ShowIntersertialAdds () {
	}
}
