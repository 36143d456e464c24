/*
 * Hides the fire button when it is clicked and shows it again after a one-second countdown run by
 * Update.
 */
using UnityEngine;
 
public class GunFireDelayHandler : MonoBehaviour
{
    public GameObject fireOnButton;
    public GameObject fireDisableButton;
    public bool isFired;
    public float timerStart;
 
    void Start()
    {
        isFired = false;
        timerStart = 1;
    }
 
 
    void Update()
    {
        if (isFired)
        {
            timerStart -= Time.deltaTime;
            // The timer goes back to 1 here, so the next click also waits a full second.
            if (timerStart <= 0)
            {
                fireOnButton.SetActive(true);
                isFired = false;
                timerStart = 1;
            }
        }
    }

    // Called by the fire button: hides it until the one-second wait is over.
    public void FireButtonClicked()
    {
        fireOnButton.SetActive(false);
        isFired = true;
    }
}
