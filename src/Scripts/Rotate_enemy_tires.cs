/*
 * Spins the object around its X axis at RotateSpeed degrees per second, regardless of frame rate.
 */
using UnityEngine;

[System.Serializable]
public class Rotate_enemy_tires : MonoBehaviour
{
	public float RotateSpeed=300;
	public float MaxRotateSpeed=300;
	public virtual void  Update (){
 transform.Rotate(RotateSpeed * Time.deltaTime, 0, 0);
	}
}
