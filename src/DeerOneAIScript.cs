using UnityEngine;

public class DeerOneAIScript : MonoBehaviour {



	GameObject destinationPos;
	GameObject destinationFirstPos;
	public bool isActiveRunCall;

	NavMeshAgent agent;

	GameObject deerHandlerObj;

	DeerHandlerScript deerHandScript;

	bool isReached;

	void Start () 
	{
		isActiveRunCall = false;
		isReached = false;
		// Half-speed eating animation while the deer idles.
		GetComponent<Animation> () ["eat"].speed = 0.5f;

		destinationPos = GameObject.Find ("deerOneDestination");
		destinationFirstPos = GameObject.Find ("deerOneFirstDestination");
		
		agent = GetComponent<NavMeshAgent> ();


		deerHandlerObj = GameObject.Find ("LevelHandler");
		deerHandScript = deerHandlerObj.GetComponent<DeerHandlerScript> ();
	}

	void Update () 
	{
		// Unlike the other deer, this one stays on the same script and starts running 2 seconds
		// after the shot.
		if (Gun.isFired && !isActiveRunCall)
		{

			isActiveRunCall = true;
			Invoke ("ActivateRun", 2.0f);

		}

		// Once the run has a path, coming near the first point sends the deer on to its destination
		// and schedules the one 24-second escape call.
		if (!isReached && agent.hasPath && agent.remainingDistance <= 3.0f) {
			isReached = true;
			transform.LookAt (destinationPos.transform.position);
			agent.destination = destinationPos.transform.position;
			Invoke ("ReachedDeer", 24.0f);
		}

	}

	public void ActivateRun()
	{

		GetComponent<Animation> ().Play ("jumpRun");
		agent.speed = 10;



		transform.LookAt (destinationFirstPos.transform.position);
		agent.destination = destinationFirstPos.transform.position;
	

	}



	public void ReachedDeer()
	{

		deerHandScript.noOfDinoReach ++;

		// Clears any escape call still queued.
		CancelInvoke ("ReachedDeer");

	}
}
