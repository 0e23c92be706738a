/*
 * Spins the object about its Y axis at rotateSpeed degrees per second. Before each turn it zeroes
 * the quaternion's x and z, which leaves a pure yaw.
 */
using UnityEngine;

[System.Serializable]
public class rotatedeathcam : MonoBehaviour {

	public float rotateSpeed = 16.0f;
	
	public Transform thisTransform ;
	
	public virtual void  Awake (){
		thisTransform = transform;
	}
	
	public virtual void  Update (){
	    Quaternion rotation = thisTransform.rotation;
	    rotation.x = 0;
	    thisTransform.rotation = rotation;
		rotation = thisTransform.rotation;
		rotation.z = 0;
		thisTransform.rotation = rotation;
		thisTransform.Rotate(0, rotateSpeed * Time.deltaTime, 0);
	}

}
