/*
 * Moves an object by navigation agent to a scene point chosen from a stored integer preference,
 * then redirects it to one fixed final point. Start has to look up all the points before choosing
 * one, because the choice reads the cached references. Update then checks every frame whether the
 * object has come within ten units of that first target.
 */
using UnityEngine;
 
public class GeneralNonAttackingScript : MonoBehaviour
{
    private GameObject positionOne;
    private GameObject positionTwo;
    private GameObject positionThree;
    private GameObject positionFour;
    private GameObject positionFive;
    private GameObject positionSeven;
    private GameObject positionEight;
    private GameObject positionSix;
    private bool isReached;
    private GameObject destinationPosition;
 
    void Start()
    {
        isReached = false;
        GameAllPosition();
        DestinationPos();
 
 
 
            transform.LookAt(destinationPosition.transform.position);
            GetComponent<NavMeshAgent>().destination =  destinationPosition.transform.position;
 
 
    }
 
 
    void Update()
    {
       float distance =  Vector3.Distance(transform.position, destinationPosition.transform.position);
      // The check keeps passing once it is in range, so the destination is set to point Eight
      // again on every later frame.
      if(distance <= 10.0f)
      {
            GetComponent<NavMeshAgent>().destination = positionEight.transform.position;
      }
    }
 
    private void GameAllPosition()
    {
        positionOne= GameObject.Find("destinationPointOne");
        positionTwo= GameObject.Find("destinationPointTwo");
        positionThree= GameObject.Find("destinationPointThree");
        positionFour= GameObject.Find("destinationPointFour");
        positionFive= GameObject.Find("destinationPointFive");
        // Only positionOne, Two, Three, Five and Eight are used as targets.
        positionSeven= GameObject.Find("destinationPointSeven");
        positionEight= GameObject.Find("destinationPointEight");
        positionSix = GameObject.Find("destinationPointSix");
    }
    private void DestinationPos()
    {
        // GetInt returns 0 when the key has never been saved, so a fresh install heads to point
        // Three. Stored values outside 0 to 5 leave the target unassigned.
        int randomPosition = PlayerPrefs.GetInt("AnimalPosition");
        if (randomPosition == 0)
        {
            destinationPosition = positionThree;
        }
        else if (randomPosition == 1)
        {
            destinationPosition = positionFive;
        }
        else if (randomPosition == 2)
        {
            destinationPosition = positionOne;
        }
        else if (randomPosition == 3)
        {
            destinationPosition = positionTwo;
        }
        else if (randomPosition == 4)
        {
            destinationPosition = positionTwo;
        }
        else if (randomPosition == 5)
        {
            destinationPosition = positionThree;
        }
    }
}
