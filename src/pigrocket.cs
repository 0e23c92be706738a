/*
 * Flies the object straight ahead and blows it up when it hits one of the listed tags. On such a
 * hit it spawns robbanas at its own position and rotation and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class pigrocket : MonoBehaviour {
	
	public int speed = 30;
	
	private Transform thisTransform;
	
	public Transform robbanas;
	
	public virtual void  Start (){
	thisTransform = GetComponent (typeof(Transform)) as Transform;
	}

public virtual void  Update (){
// Reading transform.forward every frame makes the path follow the current rotation. With speed 30
// at 60 frames per second, it advances 0.5 units per frame.
thisTransform.position = thisTransform.position + transform.forward * speed * Time.deltaTime;
}

public virtual void  OnCollisionEnter (Collision other  ){

	// Collisions with any other tag leave the rocket flying and intact.
	if (other.gameObject.CompareTag ("ellenfel1") 
	    || other.gameObject.CompareTag ("ellenfel2") 
	    || other.gameObject.CompareTag ("ellenfel3")
	    || other.gameObject.CompareTag ("ellenfel4")
	    || other.gameObject.CompareTag ("ellenfel5")
	    || other.gameObject.CompareTag ("ellenfel6")
	    || other.gameObject.CompareTag ("ellenfel7")
	    || other.gameObject.CompareTag ("ellenfel8")
	    || other.gameObject.CompareTag ("ellenfel9")
	    || other.gameObject.CompareTag ("ellenfel10")
	    || other.gameObject.CompareTag ("ellenfel11")
	    || other.gameObject.CompareTag ("ellenfel12")
	    || other.gameObject.CompareTag ("ellenfel13")
	    || other.gameObject.CompareTag ("ellenfel14")
	    || other.gameObject.CompareTag ("ellenfel15")
	    || other.gameObject.CompareTag ("ellenfel16")
	    || other.gameObject.CompareTag ("ellenfel17")
	    || other.gameObject.CompareTag ("ellenfel18")
	    || other.gameObject.CompareTag ("hatraltato")
	    || other.gameObject.CompareTag ("explosion") 
	    || other.gameObject.CompareTag ("shield") 
	    || other.gameObject.CompareTag ("tehen") ) {
		Instantiate(robbanas, transform.position, transform.rotation);
	    DestroyObject(gameObject);
	}
}
}
