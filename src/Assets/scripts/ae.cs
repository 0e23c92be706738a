/*
 * When something tagged Player, ellenfel1 to ellenfel9, explosion, shield or hatraltato collides
 * with this object, it spawns the tollboom prefab at the first contact point and destroys an
 * object found by the Tollas tag.
 */
using UnityEngine;

[System.Serializable]
public class ae : MonoBehaviour
{
	public GameObject tollboom;
	public virtual void  OnCollisionEnter ( Collision collision  ){
		if(collision.gameObject.CompareTag("Player") || collision.gameObject.CompareTag("ellenfel1")
		   || collision.gameObject.CompareTag("ellenfel2") || collision.gameObject.CompareTag("ellenfel3")
		   || collision.gameObject.CompareTag("ellenfel4") || collision.gameObject.CompareTag("ellenfel5")
		   || collision.gameObject.CompareTag("ellenfel6") || collision.gameObject.CompareTag("ellenfel7")
		   || collision.gameObject.CompareTag("ellenfel8") || collision.gameObject.CompareTag("ellenfel9")
		   || collision.gameObject.CompareTag("explosion") || collision.gameObject.CompareTag("shield")
		   || collision.gameObject.CompareTag("hatraltato")){
			
			ContactPoint contact;
			
			// contacts[0] is the first reported contact point, and the prefab is placed there with
			// no rotation.
			contact  = collision.contacts [0];
			
			
			Instantiate(tollboom, contact.point, Quaternion.identity);
			// FindWithTag searches the whole scene, so the destroyed object is whichever
			// Tollas-tagged object it returns, not necessarily this one.
			DestroyObject(GameObject.FindWithTag("Tollas"));
		}
	}
}
