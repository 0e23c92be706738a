/*
 * Spins about local x at 90 degrees per second and destroys the object timeOut seconds after
 * Awake.
 */
using UnityEngine;

[System.Serializable]
public class static_rotate : MonoBehaviour {
		public float timeOut = 6;
	 
 
	 // Use this for initialization
	 void Awake () {
	     Invoke("DestroyNow", timeOut);
	 }
     void Update () {
		transform.Rotate(-90*Time.deltaTime, 0, 0);
	}
	 
	 void DestroyNow () {
	     Destroy(gameObject);
		}
}
