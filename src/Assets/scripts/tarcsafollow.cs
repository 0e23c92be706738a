using UnityEngine;

[System.Serializable]
public class tarcsafollow : MonoBehaviour {
	public Transform target;
	public float distance;
	public float rotationDamping = 1.5f;
	
	void LateUpdate () {
		// A null target, as tarcsabutton sets it, leaves the camera where it last was.
		if(target){
			// amikor a player forog körbe a kamera
			var wantedRotationAngle = target.eulerAngles.y; // célszög (hány fokban a player)
			var currentRotationAngle = transform.eulerAngles.y; // jelenlegi szög
			// LerpAngle wraps at 360, so going from 350 to 10 turns 20 degrees, not 340.
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping*Time.deltaTime); // jelenlegi szögnek rotálni kell a célszögig, lépésenként kiszámoljuk
			var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0); // jelenlegi Rotation meghatározása
			
			transform.position = target.position; // célpont pozícióra helyezi a kamerát
			// Only the damped yaw is used, so the camera sits at the target's height, distance
			// units behind.
			transform.position -= currentRotation * Vector3.forward * distance; // cél pozíciósebessége - rotáció * előre nézes * távolság (~ az amit forog kiyszámolja, tehát hova kell menjen a rotáció miatt), kiszámolja hol van most
			transform.LookAt(target);
			

		}
	}
}
