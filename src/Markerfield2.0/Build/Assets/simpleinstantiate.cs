/*
 * Spawns mit when an object tagged traktor, carparts or ufotraki touches it, at hova if set or
 * else at the touching object. Each spawn resets a ten-second cooldown.
 */
using UnityEngine;

public class simpleinstantiate : MonoBehaviour {
	public Transform mit;
	public Transform hova;
	public float timer;
	
	void Update(){
		timer = timer + Time.deltaTime;
	}
	
	void OnCollisionEnter(Collision collision){
		// The timer starts from its inspector value, so the first spawn also waits until more than
		// 10 seconds have built up.
		if (timer > 10) {
			if (collision.gameObject.CompareTag("traktor") || collision.gameObject.CompareTag("carparts") || collision.gameObject.CompareTag("ufotraki")) {
				if (hova) { Instantiate(mit,hova.position,hova.rotation);}
				if (!hova) { Instantiate(mit,collision.gameObject.transform.position,collision.gameObject.transform.rotation);}
			timer = 0;
			}
		}
	}
}
