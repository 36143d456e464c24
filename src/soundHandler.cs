/*
 * Plays weapon sounds by name through the main camera's AudioSource. Only the fire clips are
 * reached by the code here.
 */
using UnityEngine;

public class soundHandler : MonoBehaviour
{
    public AudioClip shotgunFire;
    public AudioClip shotgunReady;
    public AudioClip shotgunReload;
    public AudioClip ak47Fire;
    public AudioClip ak47Ready;
    public AudioClip ak47Reload;
    public AudioClip sniperFire;
    public AudioClip sniperReady;
    public AudioClip sniperReload;

    /// <summary>
    /// Matches exact, case-sensitive names. Unrecognized names play nothing. PlayOneShot lets rapid
    /// shots overlap instead of cutting each other off. Camera.main must exist and carry an
    /// AudioSource.
    /// </summary>
    public void playFire(string gunName)
    {
        switch (gunName)
        {
            case "AK47":
                Camera.main.GetComponent<AudioSource>().PlayOneShot(ak47Fire);
                break;
            case "Shotgun":
                Camera.main.GetComponent<AudioSource>().PlayOneShot(shotgunFire);
                break;
            case "Sniper":
                Camera.main.GetComponent<AudioSource>().PlayOneShot(sniperFire);
                break;
        }
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
