/*
 * Decides the deer hunt's result. Every 0.2 seconds it compares the count of Deer-tagged objects
 * with noOfDinoReach, which the deer run scripts raise when their escape timers fire. Panels and
 * gun references are copied from LevelHandler's fields in Start.
 */
using UnityEngine;

public class DeerHandlerScript : MonoBehaviour {

	public GameObject fpsMain;
	GameObject objFinder;
	GameObject gamePlayPanel;
	GameObject failedPanel;
	GameObject HuntComplete;
	GameObject fpsObj;
	GameObject gunView;
	GameObject m24Gun;

	public GameObject deer1;
	public GameObject deer2;
	public GameObject deer3;

	public int noOfDinoReach;
	void Start () 
	{
		// The first check runs 0.2 seconds later, after this Start has filled the fields it uses.
		InvokeRepeating ("SituationCheckerMethod", 0.2f, 0.2f);

		objFinder = GameObject.Find ("LevelHandler");
		gamePlayPanel = objFinder.GetComponent<LevelHandler> ().HudPanelForDeerHunt;
		failedPanel = objFinder.GetComponent<LevelHandler> ().FailedPanel;
		HuntComplete = objFinder.GetComponent<LevelHandler> ().huntCompletePanel;
		gunView = objFinder.GetComponent<LevelHandler> ().gunView;
		m24Gun = objFinder.GetComponent<LevelHandler> ().m24_gun;


		deer1.SetActive (true);
		deer2.SetActive (true);
		deer3.SetActive (true);


	}
		
	void Update () 
	{
		
	}

	private void SituationCheckerMethod()
	{
		GameObject[] deers_Count = GameObject.FindGameObjectsWithTag ("Deer");

		int deersInScene = deers_Count.Length;

		print ("No of dear reach" + noOfDinoReach + "No of Dear in scene" + deersInScene);

		// Win: no deer tagged in the scene and none escaped, e.g. 0 and 0; the else branch tests
		// loss.
		if (noOfDinoReach <= 0 && deersInScene <= 0) 
		{

			HideGun ();
			gamePlayPanel.SetActive (false);
			HuntComplete.SetActive (true);
			// Stopping the repeat means the result panel is chosen only once.
			CancelInvoke ("SituationCheckerMethod");

		} 
		else if (noOfDinoReach >= 2 || noOfDinoReach == deersInScene) 
		{
			// Loss: two escapes, or escapes equal to the deer still tagged, e.g. 1 escaped with 1
			// left.
			HideGun ();
			gamePlayPanel.SetActive (false);
			failedPanel.SetActive (true);
			CancelInvoke ("SituationCheckerMethod");

		}
	}

	/// <summary>
	/// Disables the Player's FPSInputController, hides the gun view and clears the Gun's zoom if
	/// set.
	/// </summary>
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
