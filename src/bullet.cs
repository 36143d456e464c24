using UnityEngine;

/// <summary>
/// The serialized clip is exposed to the inspector but is never played here.
/// </summary>
public class bullet : MonoBehaviour {
    [SerializeField]
    AudioClip audiosiiii;
    GameObject[] gos;

	// Use this for initialization
    [SerializeField]
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    
}
