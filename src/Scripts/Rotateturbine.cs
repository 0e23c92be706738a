/*
 * Spins the object around its Z axis at rotateSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class Rotateturbine : MonoBehaviour
{
	public float rotateSpeed=30;
	public virtual void  Update (){
 transform.Rotate(0, 0, rotateSpeed * Time.deltaTime);
	}
}
