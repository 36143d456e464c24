/*
 * Runs the deer at speed 10 with jumpRun toward firstPos, then toward destinationPos once within 3
 * units. Twenty-four seconds after Start it adds one escape to DeerHandlerScript.noOfDinoReach.
 */
using UnityEngine;

public class Deer2JumptoDest : MonoBehaviour {


	public GameObject destinationPos;
	public GameObject firstPos;
	public bool isActiveRunCall;

	NavMeshAgent agent;

	GameObject deerHandlerObj;

	DeerHandlerScript deerHandScript;

	void Start () 
	{
		GetComponent<Animation> ().Play ("jumpRun");
		agent = GetComponent<NavMeshAgent> ();
		agent.speed = 10;
		transform.LookAt (firstPos.transform.position);
		agent.destination = firstPos.transform.position;

		deerHandlerObj = GameObject.Find ("LevelHandler");
		deerHandScript = deerHandlerObj.GetComponent<DeerHandlerScript> ();

		Invoke ("ReachedDeer", 24.0f);


	}

	void Update () 
	{
		if (agent.remainingDistance <= 3.0f) 
		{



			transform.LookAt (destinationPos.transform.position);
			agent.destination = destinationPos.transform.position;

		}
	}

	/// <summary>
	/// CancelInvoke drops any still-pending call, so one deer adds one escape from this timer.
	/// </summary>
	public void ReachedDeer()
	{

		deerHandScript.noOfDinoReach ++;

		CancelInvoke ("ReachedDeer");

	}

}
