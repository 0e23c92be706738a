/*
 * Breaks apart on physical contact. A collision with the Player, ellenfel1 to ellenfel18,
 * explosion, shield or tornado spawns pieces at this object's position and rotation and destroys
 * this whole GameObject.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class lavinasnow1piece : MonoBehaviour
{
	public Transform pieces;
	
	public virtual void OnCollisionEnter( Collision other )
	{
		// hatraltato is missing from this list, so contact with it leaves the object intact.
		if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18") || other.gameObject.CompareTag("explosion") || other.gameObject.CompareTag("shield") || other.gameObject.CompareTag("tornado"))
		{
			// The pieces copy is not rescaled, so it keeps its prefab scale whatever this object's
			// scale is.
			UnityEngine.Object.Instantiate(pieces, transform.position, transform.rotation);
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
