/*
 * Reacts when a player, a numbered ellenfel, an explosion, a shield or a rocket hits this object.
 * Unless bloodless is set, the object is replaced by blood and a deadpig copy placed at the ground
 * below it. The sound plays only on the first such hit.
 */
using UnityEngine;

[System.Serializable]
public class malac : MonoBehaviour {

public Transform blood;
public Vector3 feljebb;
public bool alive=true;
public Transform deadpig;
public GameObject self;
public bool bloodless=true;

public virtual void  OnCollisionEnter ( Collision collision  ){
		if(collision.gameObject.CompareTag ("Player") || collision.gameObject.CompareTag ("ellenfel1") || collision.gameObject.CompareTag ("ellenfel2") || collision.gameObject.CompareTag ("ellenfel3") || collision.gameObject.CompareTag ("ellenfel4") || collision.gameObject.CompareTag ("ellenfel5") || collision.gameObject.CompareTag ("ellenfel6") || collision.gameObject.CompareTag ("ellenfel7") || collision.gameObject.CompareTag ("ellenfel8") || collision.gameObject.CompareTag ("ellenfel9") || collision.gameObject.CompareTag ("explosion") || collision.gameObject.CompareTag ("shield") || collision.gameObject.CompareTag ("rocket")){
		if(!bloodless){
		RaycastHit hit;
		// Only ground within 0.5 units below triggers the replacement, and the spawned objects
		// take the ground object's rotation.
		if (Physics.Raycast (transform.position, -transform.up, out hit, 0.5f)){
		Instantiate(blood, transform.position+feljebb, hit.transform.rotation);
		Instantiate(deadpig, transform.position+feljebb, hit.transform.rotation);
		DestroyObject (self);
		}
		}
		// Clearing alive afterwards keeps later hits silent.
		if(alive)audio.Play();
		alive=false;
		}
}
public virtual void  Main (){}
}
