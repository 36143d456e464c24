using UnityEngine;

public class Status_deer : MonoBehaviour {

	public float health = 100;

	// A deer with no health left dies and leaves the scene, so it no longer counts as a "Deer".
	public void ApplyDamage (float damage, Vector3 force, int suffix) {
		health -= damage;
		if (health <= 0) {
			Destroy (gameObject);
		}
	}
}
