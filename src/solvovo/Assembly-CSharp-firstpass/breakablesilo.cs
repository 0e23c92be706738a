/*
 * When a trigger tagged explosion enters, swaps the silo for breakedhouse at the same pose and
 * destroys the silo.
 */
using System;
using UnityEngine;
[Serializable]
public class breakablesilo : MonoBehaviour
{
	public Transform breakedhouse;
	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("explosion"))
		{
			UnityEngine.Object.Instantiate(this.breakedhouse, transform.position, transform.rotation);
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
