/*
 * Drives a critter that turns to face the player but moves away from them. It shows or hides its
 * model based on distance and blows up on impact. LateUpdate finds the Player-tagged target
 * whenever none is set, and Update does nothing until one exists.
 */
using UnityEngine;

[System.Serializable]
public class menekulok : MonoBehaviour {
public Transform target;
public int moveSpeed=3;
public int rotationSpeed=3;
public GameObject alaptest;
public Mesh ures;
public bool LODnear=true;
public bool LODfar=true;
public float attackThreshold=1.5f;
public int chaseThreshold=10;
public int giveUpThreshold=20;
public int attackRepeatTime=1;
public float tavoli=40;
private bool chasing;
public Transform myTransform;

public Transform tollboom;
public Transform blood;
public Vector3 feljebb;
public virtual void  Awake (){
		myTransform = transform; // cache transform for quicker access
	}
	public virtual void  Update (){
		if(target){
		float distance = (target.position - myTransform.position).magnitude;
		// The paired flags make each SetActive call happen only when the distance crosses tavoli.
		// At exactly tavoli, neither branch fires.
		if(distance<tavoli && LODnear){
			alaptest.SetActive(true);
			LODnear=false;
			LODfar=true;
		}
		if(distance>tavoli && LODfar){
			alaptest.SetActive(false);
			LODfar=false;
			LODnear=true;
		}
		// Chasing starts inside chaseThreshold and stops only beyond giveUpThreshold. Between 10
		// and 20 units it keeps its current state.
		if(distance<chaseThreshold){
			chasing = true;
		}
		if (chasing) {
			myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
			// Moving along negative forward while facing the target carries it away from the
			// target.
			myTransform.position -= myTransform.forward * moveSpeed * Time.deltaTime;
		}
		if (distance>giveUpThreshold) {
			chasing = false;
		}
		}
	}
	
	public virtual void  LateUpdate (){
	 if (!target) target = GameObject.FindWithTag("Player").transform;
	}
	
	public virtual void  OnCollisionEnter ( Collision collision  ){
		if(collision.gameObject.CompareTag ("Player") || collision.gameObject.CompareTag ("ellenfel1") || collision.gameObject.CompareTag ("ellenfel2") || collision.gameObject.CompareTag ("ellenfel3") || collision.gameObject.CompareTag ("ellenfel4") || collision.gameObject.CompareTag ("ellenfel5") || collision.gameObject.CompareTag ("ellenfel6") || collision.gameObject.CompareTag ("ellenfel7") || collision.gameObject.CompareTag ("ellenfel8") || collision.gameObject.CompareTag ("ellenfel9") || collision.gameObject.CompareTag ("explosion") || collision.gameObject.CompareTag ("shield") || collision.gameObject.CompareTag ("rocket")){
		RaycastHit hit;
		// Blood spawns only over ground within 0.5 units. The tollboom effect spawns every time.
		if (Physics.Raycast (transform.position, -transform.up, out hit, 0.5f))Instantiate(blood, transform.position+feljebb, hit.transform.rotation);
		Instantiate(tollboom, transform.position+feljebb, transform.rotation);
		DestroyObject (gameObject);
		}
}
public virtual void  Main (){}
}
