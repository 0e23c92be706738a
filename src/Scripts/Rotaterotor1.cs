/*
 * Spins the object around its Y axis at rotateSpeed degrees per second, using the Transform cached
 * in Awake.
 */
using UnityEngine;

[System.Serializable]
public class Rotaterotor1 : MonoBehaviour
{
	public float rotateSpeed=33;
	 public Transform thisTransform;

	public virtual void  Awake (){
	thisTransform = transform;
	}

public virtual void  Update (){
 thisTransform.Rotate(0, rotateSpeed * Time.deltaTime, 0);
	}
}
