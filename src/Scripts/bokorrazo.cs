/*
 * Spawns bokorboom at the first contact point of each collision, but only while some object tagged
 * Player exists in the scene.
 */
using UnityEngine;

[System.Serializable]
public class bokorrazo : MonoBehaviour
{
	public GameObject bokorboom;
	
	public virtual void  OnCollisionEnter ( Collision collision  ){
		if(GameObject.FindWithTag ("Player")){
		      ContactPoint contact = collision.contacts[0];
				Instantiate(bokorboom, contact.point, Quaternion.identity);
		}
		
	}
}
