/*
 * Breaks a pole when something hits it fast enough. A collider tagged Player, ellenfel1 to
 * ellenfel18, explosion, shield, hatraltato or tornado that arrives faster than 15 units per
 * second removes the three vezetek objects. It then spawns the rigidkaro prefab in this object's
 * pose and destroys this object, so the physics version replaces the static one.
 */
using UnityEngine;

[System.Serializable]
public class villanykaro_replace : MonoBehaviour {
	public GameObject vezetek1;
	public GameObject vezetek2;
	public GameObject vezetek3;
	public Transform rigidkaro;
	public Transform magam;
	
	public void Awake(){
		magam=transform;
	}

	public void OnCollisionEnter(Collision other){
		if(other.gameObject.CompareTag("Player")||other.gameObject.CompareTag("ellenfel1")||other.gameObject.CompareTag("ellenfel2")||other.gameObject.CompareTag("ellenfel3")||other.gameObject.CompareTag("ellenfel4")||other.gameObject.CompareTag("ellenfel5")||other.gameObject.CompareTag("ellenfel6")||other.gameObject.CompareTag("ellenfel7")||other.gameObject.CompareTag("ellenfel8")||other.gameObject.CompareTag("ellenfel9")||other.gameObject.CompareTag("ellenfel10")||other.gameObject.CompareTag("ellenfel11")||other.gameObject.CompareTag("ellenfel12")||other.gameObject.CompareTag("ellenfel13")||other.gameObject.CompareTag("ellenfel14")||other.gameObject.CompareTag("ellenfel15")||other.gameObject.CompareTag("ellenfel16")||other.gameObject.CompareTag("ellenfel17")||other.gameObject.CompareTag("ellenfel18")||other.gameObject.CompareTag("explosion")||other.gameObject.CompareTag("shield")||other.gameObject.CompareTag("hatraltato")||other.gameObject.CompareTag("tornado")){
			// Uses the other object's own rigidbody speed rather than the relative impact speed,
			// so a tagged collider needs a Rigidbody here; slower hits only print the speed.
			if(other.gameObject.rigidbody.velocity.magnitude>15){
				// The null checks skip wires that have already been destroyed or were never
				// assigned.
				if(vezetek1!=null)Destroy(vezetek1);
				if(vezetek2!=null)Destroy(vezetek2);
				if(vezetek3!=null)Destroy(vezetek3);
			
				Transform myclone;
				Quaternion rot = transform.rotation;
				// The replacement takes this object's position and rotation so the swap happens in
				// place.
				myclone=(Transform)Instantiate(rigidkaro,transform.position,rot);
				Destroy(gameObject);
			}else{print(other.gameObject.rigidbody.velocity.magnitude);}
		}
	}
}
