using UnityEngine;

[System.Serializable]
public class iranytu : MonoBehaviour {
	/// ennek a scriptnek a feladata hogy a mini auto forogjon - ez a nyilacska
	
	public Transform target;
	public int rotationSpeed = 3;
	public Transform thisTransform;
	
	public void Awake(){
		thisTransform = transform;
	}
	
	public void Update(){
		// t is rotationSpeed*deltaTime, so each frame covers a fraction of the remaining angle.
		// For example, 3*0.02 = 0.06. Slerp clamps t at 1.
		thisTransform.rotation = Quaternion.Slerp(
			thisTransform.rotation,
			Quaternion.LookRotation(target.position - thisTransform.position),
			rotationSpeed * Time.deltaTime);
	}
}
