/*
 * Spins the object around its Y axis, raises myTransform steadily each frame, and destroys
 * eltuntetendo once a frame counter passes timeot.
 */
using UnityEngine;

[System.Serializable]
public class UFO : MonoBehaviour
{
	public float orbitSpeed=60;
	public float felfele=1;
	public Transform myTransform;
	public int timertol;
	public int timeot=2000;
	public GameObject eltuntetendo;
	
	public virtual void  Update (){
		transform.Rotate(0, orbitSpeed * Time.deltaTime, 0);
		Vector3 position = myTransform.position;
		position.y = myTransform.position.y + felfele*Time.deltaTime;
		myTransform.position = position;
		// This counts frames, not seconds, so with timeot 2000 the destroy first runs on the
		// 2001st Update.
		timertol++;
		if (timertol>timeot)
		DestroyObject(eltuntetendo);			
	}


}
