/*
 * Rotates this object by mouse drag. Pressing the left button records the press position, and
 * releasing it stops rotation. While the button is held, the offset from that position, in
 * viewport units, drives pitch and yaw scaled by the static turnSpeed.
 */
using UnityEngine;


public class RotateCamera : MonoBehaviour {
    public static float turnSpeed;
    private float value;
    private Vector3 mouseOrigin;
    private bool isRotating;
    public GameObject SliderPanel;


    // Use this for initialization
    void Start() {
        try
        {
          
        }
        catch (UnityException)
        {
        }
        // Start resets the shared static speed to 6 for every instance.
        turnSpeed = 6;
        float value = PlayerPrefs.GetFloat("SliderValue", 0.666f);
        
    }

    // Update is called once per frame
    void Update() {

        if (Input.GetMouseButtonDown(0))
        {
            
            mouseOrigin = Input.mousePosition;
            if (transform.rotation.y < 147f)
            {
                isRotating = true;
            }
            else {
                isRotating = false;
            }
        } 
         if(!Input.GetMouseButton(0)) 
        {
            isRotating = false;
            
        }
        if (isRotating)
        {
            // The offset is measured from the press point, not the previous frame, so holding
            // still away from it keeps rotating; a quarter-screen drag right gives pos.x 0.25, or
            // 1.5 degrees of yaw per frame.
            Vector3 pos = Camera.main.ScreenToViewportPoint(Input.mousePosition - mouseOrigin);
            if (transform.rotation.y < 147f)
            {
                transform.RotateAround(transform.position, transform.right, -pos.y * turnSpeed);
                transform.RotateAround(transform.position, Vector3.up, pos.x * turnSpeed);
            }
            else
            {
                print("Condition satisfied");
            }
        }
       
    }
}
