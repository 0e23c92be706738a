/*
 * Destroys gat when the Player-tagged object physically collides with this object; collisions with
 * anything else are ignored.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class lavinazsaktrigger : MonoBehaviour
{
	public GameObject gat;
	
	public virtual void OnCollisionEnter( Collision other )
	{
		if (other.gameObject.CompareTag("Player"))
		{
			UnityEngine.Object.DestroyObject(gat);
		}
	}
	
	public virtual void Main()
	{
	}
	
}
