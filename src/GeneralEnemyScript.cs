/*
 * Turns the object toward the main camera once at start and sends its navigation agent there.
 */
using UnityEngine;
 
public class GeneralEnemyScript : MonoBehaviour
{
    void Start()
    {
 
            transform.LookAt(Camera.main.transform.position);
            GetComponent<NavMeshAgent>().destination =   Camera.main.transform.position;
 
 
    }
 
 
    void Update()
    {
     
    }
}
