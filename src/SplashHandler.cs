using UnityEngine;

public class SplashHandler : MonoBehaviour {
    private float splashTimer;

	// Use this for initialization
	void Start () {
        // The splash stays up for two seconds of scaled frame time before the next scene loads.
        splashTimer = 2.0f;

       
	}
	
	// Update is called once per frame
	void Update () {
        splashTimer -= Time.deltaTime;

        if (splashTimer <= 0) {
            // Scene index 1 in the build settings must be the main level.
            Application.LoadLevel(1);
        }
	}
}
