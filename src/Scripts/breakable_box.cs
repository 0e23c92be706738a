/*
 * Breaks the crate into breakedbox when a listed vehicle, shield, tornado or hatraltato hits it at
 * more than 10 units per second. It sets the crate on fire the first time an explosion hits it.
 * Both cases are checked in turn on each collision.
 */
using UnityEngine;

[System.Serializable]
public class breakable_box : MonoBehaviour
{
	public Transform breakedbox;
	public Transform cratefire;
	public int hitcounter=10;
	public bool onfire;
	
	
	public virtual void  OnCollisionEnter ( Collision other  ){
	
    if (other.gameObject.CompareTag ("Player") || other.gameObject.CompareTag ("ellenfel1") || other.gameObject.CompareTag ("ellenfel2") || 
		other.gameObject.CompareTag ("ellenfel3") || other.gameObject.CompareTag ("ellenfel4") || other.gameObject.CompareTag ("ellenfel5") || 
		other.gameObject.CompareTag ("ellenfel6") || other.gameObject.CompareTag ("ellenfel7") || other.gameObject.CompareTag ("ellenfel8") ||
		other.gameObject.CompareTag ("ellenfel9") || other.gameObject.CompareTag ("ellenfel10") || other.gameObject.CompareTag ("ellenfel11") || 
		other.gameObject.CompareTag ("ellenfel12") || other.gameObject.CompareTag ("ellenfel13") || other.gameObject.CompareTag ("ellenfel14") || other.gameObject.CompareTag ("ellenfel15") ||
		other.gameObject.CompareTag ("ellenfel16") || other.gameObject.CompareTag ("ellenfel17") || other.gameObject.CompareTag ("ellenfel18")
		|| other.gameObject.CompareTag ("shield") || other.gameObject.CompareTag ("tornado") || other.gameObject.CompareTag ("hatraltato")) {
			// A listed object without a Rigidbody makes the method return at once; a slow hit
			// falls through to the explosion check.
			if(other.gameObject.rigidbody)
			{
			    // This uses the other body's own speed, not the relative impact speed, so a box
			    // rammed at 12 breaks and one touched at 8 does not.
			    if(other.gameObject.rigidbody.velocity.magnitude > 10)
				{
				Instantiate(breakedbox,transform.position, transform.rotation);
				DestroyObject(gameObject);
				}
			} else {return;}
	}
    if (other.gameObject.CompareTag ("explosion")) {
			hitcounter--;
			// onfire stops later explosions from spawning more fires. The fire is parented to the
			// box and raised 0.5 local units, so it follows the box.
			if(!onfire){
				Transform tmp = (Transform) Instantiate(cratefire,transform.position, Quaternion.identity);
				tmp.parent = transform;
				Vector3 tmpVector31 = tmp.transform.localPosition; 
				tmpVector31.y = tmp.transform.localPosition.y + 0.5f; 
				tmp.transform.localPosition = tmpVector31;
				onfire = true;
			}
		}
	}
}
