/*
 * Turns the object around its X axis in proportion to the touch pad's vertical position, so a y of
 * zero stops it.
 */
using UnityEngine;

[System.Serializable]
public class Rotatewheel : MonoBehaviour
{
	public Joystick moveTouchPad;
	public float RotateSpeed=50;
	public virtual void  Update (){
 transform.Rotate(moveTouchPad.position.y * RotateSpeed * Time.deltaTime, 0, 0);
	}
}
