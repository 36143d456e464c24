/*
 * Wanders the deer among objects tagged Pos, picking a random one of the first three each time it
 * comes within 3 units. After a shot it enables DeerRunningToDestination and disables itself.
 */
using UnityEngine;

public class DeerThreeAiScript : MonoBehaviour {


	GameObject[] allPos;

	NavMeshAgent agent;

	bool isGameStart;

	public bool isActiveRunCall;
	void Start () 
	{
		isGameStart = false;
		isActiveRunCall = false;

		Invoke ("GameStarter", 2.0f);

		allPos = GameObject.FindGameObjectsWithTag ("Pos");
		agent = GetComponent<NavMeshAgent> ();
		// Integer Random.Range excludes the top, giving 0, 1 or 2, so at least three Pos objects
		// must exist.
		int randomNo = Random.Range (0, 3);
		this.transform.LookAt (allPos[randomNo].transform.position);
		agent.destination = allPos[randomNo].transform.position;
	}

	void Update () 
	{
		if (isGameStart && agent.remainingDistance <= 3.0f) {

			int r = Random.Range (0, 3);
			transform.LookAt (allPos[r].transform.position);
			agent.destination = allPos[r].transform.position;
		}

		// The latch schedules ActivateRun once, one second after the shot is seen.
		if (Gun.isFired && !isActiveRunCall) {

			isActiveRunCall = true;

			Invoke ("ActivateRun", 1.0f);

		}
	}

	private void GameStarter()
	{
		isGameStart = true;
	}

	public void ActivateRun()
	{

		GetComponent<DeerRunningToDestination> ().enabled = true;

		GetComponent<DeerThreeAiScript> ().enabled = false;

	}
}
