/*
 * Spins its object about its local Y axis at orbitSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class orbitingplane : MonoBehaviour {

	public float orbitSpeed = 30;
	
	public virtual void  Update (){
		transform.Rotate(0, orbitSpeed*Time.deltaTime, 0);
	}

}
