/*
 * Spins its object about its local Y axis at orbitSpeed degrees per second.
 */
using UnityEngine;
	
[System.Serializable]
public class ufo_futofenyek : MonoBehaviour {
	public float orbitSpeed=60f;

	
	public void Update () {
		transform.Rotate(0, orbitSpeed * Time.deltaTime, 0);
	}
}
