/*
 * Counts timeRemaining down every frame and shows whole seconds on a label.
 */
using UnityEngine;

public class timerHandler : MonoBehaviour
{
    public float timeRemaining;
    public UILabel c;

    void Start()
    {
    }

    void Update()
    {
        timeRemaining -= Time.deltaTime;
        // The cast truncates toward zero, for example 3.7 shows "3" and -1.2 shows "-1", and
        // counting continues below zero.
        int seconds = (int)timeRemaining;
        c.text = seconds.ToString();
    }
}
