/*
 * Moves the object along its own forward axis at speed units per second, using the Transform
 * cached in Start.
 */
using UnityEngine;

[System.Serializable]
public class tornadomozgato : MonoBehaviour
{
	public float speed = 4;
	
	private Transform thisTransform;
	
	public virtual void  Start (){
		thisTransform = GetComponent<Transform>();
	}
	
	public virtual void  Update (){
		
		thisTransform.position += (thisTransform.forward * speed) * Time.deltaTime;
	}
}
