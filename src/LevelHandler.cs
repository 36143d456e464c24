/*
 * Sets up the challenge level from the ChallangeModeAnimal preference, defaulting to Crocodile. It
 * enables that animal's handler, shows its objective panel and freezes time. ObjectiveOkClicked
 * hides all objective panels and restores normal time. Other scripts read its public panel and gun
 * references.
 */
using UnityEngine;

public class LevelHandler : MonoBehaviour {


	public GameObject Player;
	public GameObject gamePlayPanel;
	public GameObject pauseGamePanel;
	public GameObject huntCompletePanel;
	public GameObject FailedPanel;

	public GameObject gamePlayPanelForHippo;
	public GameObject HudPanelForDeerHunt;

	public GameObject fpsMain;
	public GameObject gunView;
	public GameObject m24_gun;
	public GameObject blackImage;
	public GameObject redSplaterImage;

	public GameObject RADARCam;
	public GameObject deerObjectivePanel;
	public GameObject crocodileObjectivePanel;
	public GameObject hippoObjectivePanel;
	void Start () 
	{

		// Gun.isFired is static, so it is cleared here before the deer scripts read it.
		Gun.isFired = false;

		string animal = PlayerPrefs.GetString("ChallangeModeAnimal", "Crocodile");
		print (animal);
		if (animal == "Crocodile") 
		{
			gamePlayPanelForHippo.SetActive (false);
			GetComponent<LevelHandlerForCrocodile> ().enabled = true;
			RADARCam.SetActive (true);
			crocodileObjectivePanel.SetActive (true);
			// Pauses the level behind the objective panel until its OK button resumes it.
			Time.timeScale = 0;

		} 
		else if (animal == "Hippo") 
		{
			GetComponent<HippoHandlerScript> ().enabled = true;
			hippoObjectivePanel.SetActive (true);
			Time.timeScale = 0;
		} 
		else if (animal == "Deer") 
		{
			// Only these three strings enable a handler; any other value changes nothing here.
			GetComponent<DeerHandlerScript> ().enabled = true;
			deerObjectivePanel.SetActive (true);
			Time.timeScale = 0;
		} 
		
	}

	void Update () 
	{

	}

	// Called by the objective's OK button: hides the objective and lets play run.
	public void ObjectiveOkClicked ()
	{
		deerObjectivePanel.SetActive (false);
		crocodileObjectivePanel.SetActive (false);
		hippoObjectivePanel.SetActive (false);
		Time.timeScale = 1;
	}
}
