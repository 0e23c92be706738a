/*
 * Spins the object around its local Y axis at rotateSpeed degrees per second.
 */
using UnityEngine;

public class rotate_around : MonoBehaviour {
	
	public float rotateSpeed = 5;
	public Transform thisTransform;
	
	void Awake () {
		thisTransform = transform;
	}
	
	void Update () {
		thisTransform.Rotate(0, rotateSpeed * Time.deltaTime, 0);
	}
}
