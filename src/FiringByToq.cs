/*
 * Fires a projectile from the main camera on each click: OnClick spawns a copy of the bullet
 * prefab, pushes it forward and sets the static Gun.isFired flag.
 */
using UnityEngine;

public class FiringByToq : MonoBehaviour {
    public AudioClip _hitBullet;
    public AudioClip gunFire;
    public GameObject bullet;
    public int bulletCounter;
    public GameObject weapons;
    
    GameObject gunInHand;

	// Use this for initialization
	void Start () {
 
	
	}
	
	// Update is called once per frame
	void Update () {

       }

    void OnClick() {
        createBullet();
        Gun.isFired = true;
            
    }

    void createBullet()
    {
        GameObject newBall = (GameObject)Instantiate(bullet, Camera.main.transform.position, Quaternion.identity);
        // The prefab needs a Rigidbody; a single force of 38000 is applied along the camera's
        // forward direction.
        newBall.GetComponent<Rigidbody>().AddForce(Camera.main.transform.forward * 38000);
        Destroy(newBall, 2);
    }
    
    
}
