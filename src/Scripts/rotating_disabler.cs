/*
 * Each frame zeroes the rotation quaternion's x and z components, leaving only rotation about the
 * Y axis.
 */
using UnityEngine;

[System.Serializable]
public class rotating_disabler : MonoBehaviour {

	public virtual void  Update (){
	    Quaternion rotation = transform.rotation;
	    rotation.x = 0;
	    transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = 0;
		transform.rotation = rotation;
	}

}
