/*
 * A follow camera that also rolls with device tilt. Each LateUpdate it eases its yaw and height
 * toward the target's, places itself distance units behind the target along the eased yaw at the
 * eased height, and looks at the target. It then sets the rotation quaternion's z component to the
 * average of last frame's z and Input.acceleration.y, and keeps that value in tiltdamp for the
 * next frame.
 */
using UnityEngine;

[System.Serializable]
[UnityEngine.AddComponentMenu("Camera-Control/tilctamfortraki")]
public class tilctcamfortraki : MonoBehaviour
{
	public Transform target;
	public int distance = 1;
	public int height;
	public float heightDamping = 5.0f;
	public float rotationDamping = 5.0f;
	public float tiltdamp;
	public virtual void  Awake (){}
	
	public virtual void  LateUpdate (){
		
		if(!target)target = GameObject.FindWithTag("playercamtargetfortilt").transform;
		
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Each frame closes the fraction damping × deltaTime of the remaining gap; for example, 5
		// × 0.02 = 0.1 closes a tenth.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		transform.position -= currentRotation*Vector3.forward*distance;
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		
		
		transform.LookAt(target);
		
		print("LookAt");
		float tiltret =  (tiltdamp+Input.acceleration.y)/2;
		Quaternion tiltedRotation = transform.rotation;
		tiltedRotation.z = tiltret;
		transform.rotation = tiltedRotation;
		
		tiltdamp = transform.rotation.z;
	}
}
