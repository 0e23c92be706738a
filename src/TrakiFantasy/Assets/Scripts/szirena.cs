/*
 * Spins the object about its y axis at rotateSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class szirena : MonoBehaviour {

public float rotateSpeed=360;

	void Update () {
		transform.Rotate(0, rotateSpeed * Time.deltaTime, 0);
	}
}
