/*
 * Keeps a Rigidbody only while the object is within tavol units of the first object tagged
 * "traktor", and removes it beyond that. Awake strips the body when fizika starts false and Update
 * swaps it by distance. LateUpdate looks the target up again whenever it was not found or has been
 * destroyed.
 */
using UnityEngine;

public class rigidbodylod : MonoBehaviour {

	public Transform traktor;
	public Transform myTransform;
	public int tavol = 30;
	public float mass = 1000f;
	public float drag = 0.1f;
	public float angular = 0.1f;
	public bool fizika;
	public bool megvanatraki;

	void Awake () {
		myTransform = transform;
		if (!fizika) Destroy(rigidbody);
		if (GameObject.FindWithTag("traktor")) { 
			traktor = GameObject.FindWithTag("traktor").transform;
			megvanatraki = true;
		}
	}
	
	void Update () {
		if (megvanatraki && traktor) {
			// At exactly tavol neither branch below runs, so the current physics state is kept.
			float distance = (traktor.position - myTransform.position).magnitude;
			if (distance > tavol) {
				if (fizika) {
					Destroy(rigidbody);
					fizika = false;
				}
			}

			if (distance < tavol) {
				if (!fizika) {
					// The new body takes the mass, drag and angular drag set in the inspector.
					transform.gameObject.AddComponent(typeof(Rigidbody));
					((Rigidbody)transform.gameObject.GetComponent(typeof(Rigidbody))).mass = mass;
					((Rigidbody)transform.gameObject.GetComponent(typeof(Rigidbody))).drag = drag;
					((Rigidbody)transform.gameObject.GetComponent(typeof(Rigidbody))).angularDrag = angular;
					fizika = true;
				}
			}
		}
	}
	void LateUpdate () {
		if (!megvanatraki) {
			if (GameObject.FindWithTag("traktor")) { 
			traktor = GameObject.FindWithTag("traktor").transform;
			megvanatraki = true;
			}
		}
		if (!traktor) {
			if (GameObject.FindWithTag("traktor")) { 
			traktor = GameObject.FindWithTag("traktor").transform;
			megvanatraki = true;
			}
		}
	}
}
