/*
 * Handles hits from the Player, from tags ellenfel1–ellenfel18, and from explosion, shield or
 * hatraltato objects. Such a hit gives this object a Rigidbody with mass suly and adds
 * FarObjectDestructorTimed. It spawns mit 3 units above when mit is assigned, then removes this
 * script.
 */
using UnityEngine;

[System.Serializable]
public class fadestroyed : MonoBehaviour {

	public float suly = 1000f;
	public Transform mit;

	public  void OnCollisionEnter ( Collision  other  ){

		
		// The `as bool? ?? false` wrapping leaves each CompareTag result unchanged, so the test is
		// a plain OR of tag checks.
		if((other.gameObject.CompareTag("Player") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel1") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel2") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel3") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel4") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel5") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel6") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel7") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel8") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel9") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel10") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel11") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel12") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel13") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel14") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel15") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel16") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel17") as bool? ?? false)||(other.gameObject.CompareTag("ellenfel18") as bool? ?? false)||(other.gameObject.CompareTag("explosion") as bool? ?? false)||(other.gameObject.CompareTag("shield") as bool? ?? false)||(other.gameObject.CompareTag("hatraltato") as bool? ?? false))
		{
			// The Rigidbody just added is fetched back so that its mass can be set to suly, which
			// defaults to 1000.
			transform.gameObject.AddComponent(typeof(Rigidbody));
			(transform.gameObject.GetComponent(typeof(Rigidbody))as Rigidbody).mass = suly;
			transform.gameObject.AddComponent(typeof(FarObjectDestructorTimed));
			if(mit)
			{
				// The offset is along world up, and the spawned copy takes this object's rotation.
				Object.Instantiate(mit, (transform.position+new Vector3(0, 3f, 0)), transform.rotation);
			}
			// Only this component is destroyed, not the game object, so later collisions cannot
			// add a second Rigidbody or spawn mit again.
			Object.Destroy(this);
		}
	}

	public  void Main (){

		
	}
}
