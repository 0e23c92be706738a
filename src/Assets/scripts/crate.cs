/*
 * On collision with an object tagged traktor, spawns dobozdarabok at the crate's position and
 * rotation and destroys the crate.
 */
using UnityEngine;
using System;

[Serializable]
public class crate : MonoBehaviour
{
public Transform dobozdarabok;

	void OnCollisionEnter (Collision collision)
	{
       if (collision.gameObject.CompareTag("traktor"))
	   {
       Instantiate(dobozdarabok, transform.position, transform.rotation);
        DestroyObject(gameObject);
	   }
	}
}
