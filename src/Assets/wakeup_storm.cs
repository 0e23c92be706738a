/*
 * Activates vihar when an object tagged Player collides with this one.
 */
using UnityEngine;

[System.Serializable]
public class wakeup_storm : MonoBehaviour {
	public GameObject vihar;
	
	public void OnCollisionEnter(Collision collision){
		if(collision.gameObject.CompareTag("Player"))vihar.SetActive(true);
	}
}
