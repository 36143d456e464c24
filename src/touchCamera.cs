/*
 * Turns the object from the first touch's drag, clamping pitch to -55..30 and yaw to -150..-32
 * degrees, and forces landscape orientation at start.
 */
using UnityEngine;

public class touchCamera : MonoBehaviour {
    private bool showDialogFlag;
    public float rotatespeed = 0.1f;
    private float pitch =  -16.9f;
    private float yaw = -86f;
	// Use this for initialization
    private 

	void Start () {
        showDialogFlag = false;
         Screen.orientation = ScreenOrientation.LandscapeLeft;



	}
	
	// Update is called once per frame
	void Update () {
        if (Input.touchCount > 0)
        {
            // Vertical drag is negated: a 10-pixel upward drag at speed 0.1 over a 0.02 s frame
            // lowers pitch by 0.02 degrees.
            pitch += Input.GetTouch(0).deltaPosition.y * rotatespeed * Time.deltaTime * -1;
            yaw += Input.GetTouch(0).deltaPosition.x * rotatespeed * Time.deltaTime;
        }
        print(pitch + "  ,  " + yaw);

        if (pitch < -55) {
            pitch = -55;       
        }
        if (pitch > 30)
        {
            pitch = 30;     
        }

        if (yaw < -150) {
            yaw = -150;
           
        }
        if (yaw > -32) {
            yaw = -32;

        }

        transform.eulerAngles = new Vector3(pitch, yaw, 0f);
	}
}
