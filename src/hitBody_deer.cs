/*
 * On a bullet hit, if fewer than two Deer-tagged objects remain it turns on dCamera and sets time
 * to 0.4, then applies damage and force via Status_deer and runs the base hit.
 */
using UnityEngine;

public class hitBody_deer : AS_BulletHiter
{
	public GameObject dCamera;
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		
		GameObject[] deers_Count = GameObject.FindGameObjectsWithTag("Deer");

		int deersInScene = deers_Count.Length;

		if (deersInScene < 2) {

			dCamera.SetActive (true);
			Time.timeScale = 0.4f;


		}


		if(GetComponent<Status_deer>())
		{

			GetComponent<Status_deer>().ApplyDamage(bullet.Damage, bullet.transform.forward * bullet.HitForce, UnityEngine.Random.Range(0, 2));
		}

		AddAudio(hit.point);
		base.OnHit (hit, bullet);
	}
}
