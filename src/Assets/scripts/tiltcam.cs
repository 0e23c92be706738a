/*
 * Rolls this object with the device accelerometer. Each LateUpdate it sets the rotation
 * quaternion's z component to the average of the stored tiltdamp and Input.acceleration.y, then
 * stores the new z. Averaging with the previous value halves each change, which smooths the roll.
 */
using UnityEngine;

[System.Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/tilctamfortraki")]
public class tiltcam : MonoBehaviour
{
	public Transform target;
	public float rotationDamping = 5.0f;
	public float tiltdamp;
	public virtual void  Awake (){}
	
	public virtual void  LateUpdate (){
		
		// The target is looked up by tag only while none is set.
		if(!target)target = GameObject.FindWithTag("playercamtargetfortilt").transform;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float currentRotationAngle = transform.eulerAngles.y;
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		float tiltret = (tiltdamp+Input.acceleration.y)/2;
		Quaternion tiltedRotation = transform.rotation;
		tiltedRotation.z = tiltret;
		transform.rotation = tiltedRotation;
		
		tiltdamp = transform.rotation.z;
		
		
	}
}
