/*
 * Runs the deer at speed 10 with the running animation to the hipoPos2 object, then on to
 * deer3Destination once within 3 units. Sixteen seconds after Start it adds one escape to the
 * handler's noOfDinoReach.
 */
using UnityEngine;

public class DeerRunningToDestination : MonoBehaviour {
	
	GameObject destinationPos;
	GameObject firstPos;
	public bool isActiveRunCall;

	NavMeshAgent agent;

	GameObject deerHandlerObj;

	DeerHandlerScript deerHandScript;

	void Start ()
	{
		GetComponent<Animation> ().Play ("running");

		firstPos = GameObject.Find ("hipoPos2");
		destinationPos = GameObject.Find ("deer3Destination");
		agent = GetComponent<NavMeshAgent> ();
		agent.speed = 10;
		transform.LookAt (firstPos.transform.position);
		agent.destination = firstPos.transform.position;

		deerHandlerObj = GameObject.Find ("LevelHandler");
		deerHandScript = deerHandlerObj.GetComponent<DeerHandlerScript> ();
		Invoke ("ReachedDeer", 16.0f);

	}

	void Update () 
	{
		// Within 3 units of the current target the agent is pointed at the final point, and this
		// repeats every frame after that.
		if (agent.remainingDistance <= 3.0f) 
		{
			transform.LookAt (destinationPos.transform.position);
			agent.destination = destinationPos.transform.position;

		}
	}


	public void ReachedDeer()
	{

		deerHandScript.noOfDinoReach ++;

		CancelInvoke ("ReachedDeer");

	}
}
