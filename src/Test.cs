using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Both lifecycle methods are empty, so this component has no runtime effect.
/// </summary>
public class Test : MonoBehaviour {

	// Use this for initialization
	void Start () {
        

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
