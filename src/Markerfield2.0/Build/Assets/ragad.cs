using UnityEngine;

public class ragad : MonoBehaviour {
	void Awake () {
		// Runs once on Awake; throws if no "traktor"-tagged object exists yet.
		transform.parent = GameObject.FindWithTag("traktor").transform;			//Object to follow
		// Snaps to the tractor's origin with no offset, then follows it as a child.
		transform.localPosition = new Vector3(0,0,0);					//Set relative position
		transform.localRotation = Quaternion.identity;
	}
}
