/*
 * A breakable object whose Rigidbody depends on its distance to the object tagged traktor: within
 * tavol it gets a new body with mass, drag and angular drag taken from the fields, and beyond
 * tavol the body is removed. An object not marked foldonvan breaks into torott on its first
 * terrain contact. One marked foldonvan breaks only on a traktor or carparts hit.
 */
using UnityEngine;

[System.Serializable]
public class tok : MonoBehaviour
{
    public Transform torott;
    public bool foldonvan;
	private Transform traktor;
	private Transform myTransform;
	public int tavol=30;
	public float mass=15f;
    public float drag=0.1f;
    public float angular=0.1f;
    public bool fizika;
	public bool megvanatraki;
	
	
	public virtual void  Awake (){
		myTransform = transform;
		// With fizika unset, the starting Rigidbody is removed, so physics begins only once the
		// traktor comes near.
		if(fizika == false) Destroy(rigidbody);
		if(GameObject.FindWithTag ("traktor")){
			traktor = GameObject.FindWithTag ("traktor").transform;
			megvanatraki = true;}
	}
	
	public virtual void  Update (){
	if (megvanatraki && traktor){
		float distance = (traktor.position - myTransform.position).magnitude;
		// At exactly tavol neither branch runs, so the current state is kept.
		if (distance>tavol && fizika == true) {
			Destroy (rigidbody);fizika = false;}
		if (distance<tavol && fizika == false) {
			// The new body gets the stored settings each time, because the removed Rigidbody took
			// its values with it.
			gameObject.AddComponent(typeof(Rigidbody));
			((Rigidbody) gameObject.GetComponent(typeof(Rigidbody))).mass = mass;
			((Rigidbody) gameObject.GetComponent(typeof(Rigidbody))).drag = drag;
			((Rigidbody) gameObject.GetComponent(typeof(Rigidbody))).angularDrag = angular;
			fizika = true;}
	}
}

    public virtual void  OnCollisionEnter ( Collision collision  ){
		
		if(collision.gameObject.CompareTag("traktor") || collision.gameObject.CompareTag("carparts")){
			if(foldonvan == true){
			Instantiate(torott, transform.position, transform.rotation);
			DestroyObject(gameObject);}
		}
		if(collision.gameObject.CompareTag("terrain")){
			if(foldonvan == false){
				Instantiate(torott, transform.position, transform.rotation);
				DestroyObject(gameObject);
			}
			if(foldonvan == false) foldonvan = true;
		}

    }
	
	
	public virtual void  LateUpdate (){
	// This finds a traktor that appears after Awake, or a replacement for one that was destroyed.
	if(megvanatraki == false && GameObject.FindWithTag ("traktor")) {
			traktor = GameObject.FindWithTag ("traktor").transform;
		megvanatraki = true;}
		if(!traktor && GameObject.FindWithTag ("traktor")) {
			traktor = GameObject.FindWithTag ("traktor").transform;
		megvanatraki = true;}
	}
}
