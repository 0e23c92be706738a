/*
 * Makes an object blow up when it is hit by the player, by any tag from ellenfel1 to ellenfel18,
 * or by an explosion, shield or hatraltato object. On such a hit it spawns the robbanas prefab and
 * the flames prefab at its own position, then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class hordorobban : MonoBehaviour {
	// ezzel a scripttel araztalan hordók, esetleg vizek »»
	
	public Transform robbanas;
	public Transform flames;
	
	//is triggeres lett, mindenkit felrobbant
	public void OnCollisionEnter(Collision other) {
		// This runs on physical collisions, not on trigger entry, so the collider must not be a
		// trigger and one side needs a Rigidbody. Adding a new vehicle tag means extending this
		// list.
		if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18") || other.gameObject.CompareTag("explosion") || other.gameObject.CompareTag("shield") || other.gameObject.CompareTag("hatraltato")) {
			// The blast takes the rotation of the object that hit it, while the flames keep this
			// object's own rotation.
			Instantiate(robbanas, transform.position, other.gameObject.transform.rotation);
			Instantiate(flames, transform.position, transform.rotation);
			Destroy(gameObject);
		}
	}
}
