/*
 * Walks the deer toward one found scene point and then the other with its NavMeshAgent. Once
 * Gun.isFired is seen, a second later it enables Deer2JumptoDest and disables itself, handing the
 * run over.
 */
using UnityEngine;

public class Deer2Ai : MonoBehaviour {


	GameObject pos1;
	GameObject pos2;

	NavMeshAgent agent;

	/// <summary>
	/// GameStarter sets this two seconds after Start; until then Update never redirects the agent.
	/// </summary>
	bool isGameStart;

	public bool isActiveRunCall;
	void Start () 
	{

		isGameStart = false;
		isActiveRunCall = false;

		Invoke ("GameStarter", 2.0f);

		pos1 = GameObject.Find ("deer2Pos2");
		pos2 = GameObject.Find ("deer2Pos1");
		agent = GetComponent<NavMeshAgent> ();
		this.transform.LookAt (pos1.transform.position);
		agent.destination = pos1.transform.position;
	}

	void Update () 
	{
		if (isGameStart && agent.remainingDistance <= 3.0f) {

			int r = Random.Range (0, 3);
			transform.LookAt (pos2.transform.position);
			agent.destination = pos2.transform.position;
		}


		// The latch lets one shot schedule ActivateRun only once.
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

		GetComponent<Deer2JumptoDest> ().enabled = true;

		GetComponent<Deer2Ai> ().enabled = false;

	}
}
