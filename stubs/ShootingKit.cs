// Stand-in for the bought shooting kit: the gun's state, the bullet and what it hits.
// Written from the game's calls; no ray casts, the bullet checks the path it flew each frame.
using UnityEngine;
using N = System.Numerics;

public class Gun : MonoBehaviour
{
	public static bool isFired;
	public bool Zooming;
}

public class AS_BulletHiter : MonoBehaviour
{
	public AudioClip[] Sounds;

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet) { }

	// Plays one of its clips at the point, from an object left there for two seconds.
	public void AddAudio (Vector3 point)
	{
		if (Sounds == null || Sounds.Length == 0) return;
		var sound = new GameObject ("HitSound");
		sound.transform.position = point;
		sound.AddComponent<AudioSource> ().PlayOneShot (Sounds[Random.Range (0, Sounds.Length)]);
		Destroy (sound, 2);
	}
}

public class AS_Bullet : MonoBehaviour
{
	public float Damage = 100, HitForce = 50;
	const float Radius = 1.5f;
	Vector3 last;

	void Start () => last = transform.position;

	// Hits the first object with an AS_BulletHiter that its path since the last frame passed near.
	void Update ()
	{
		N.Vector3 a = last.n, path = transform.position.n - a;
		foreach (var target in FindObjectsOfType<AS_BulletHiter> ()) {
			var p = target.transform.position.n;
			var along = path == N.Vector3.Zero ? 0 : System.Math.Clamp (N.Vector3.Dot (p - a, path) / path.LengthSquared (), 0, 1);
			var point = a + path * along;
			if (N.Vector3.Distance (point, p) <= Radius) {
				target.OnHit (new RaycastHit { point = point }, this);
				Destroy (gameObject);
				return;
			}
		}
		last = transform.position;
	}
}
