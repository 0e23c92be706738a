/*
 * Destroys its own object once the object tagged "Player" is more than tavol units away.
 * LateUpdate looks the target up again while it is missing.
 */
using UnityEngine;

public class switch_tavoli : MonoBehaviour {
	
	public Transform traktor;
	public Transform myTransform;
	public int tavol = 30;
	public int distance;
	public bool megvanatraki;
	
	void Awake () {
		myTransform = transform;
		if (GameObject.FindWithTag("Player")) { 
			traktor = GameObject.FindWithTag("Player").transform;
			megvanatraki = true;
		}
	}
	
	void Update () {
		if (megvanatraki && traktor) {
			// The distance is truncated to an int. With tavol 30, a distance of 30.9 becomes 30
			// and the object is kept, while 31.2 becomes 31 and it is destroyed.
			distance = (int)((traktor.position - myTransform.position).magnitude);
			if (distance > tavol) {
				Destroy(transform.gameObject);
			}
		}
	}
	void LateUpdate () {
		if (!megvanatraki) {
			if (GameObject.FindWithTag("Player")) { 
			traktor = GameObject.FindWithTag("Player").transform;
			megvanatraki = true;
			}
		}
		if (!traktor) {
			if (GameObject.FindWithTag("Player")) { 
			traktor = GameObject.FindWithTag("Player").transform;
			megvanatraki = true;
			}
		}
	}
}
