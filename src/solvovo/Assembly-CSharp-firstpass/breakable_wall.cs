/*
 * Replaces a wall with its broken version on contact. Awake caches the transform in magam. When
 * the colliding object carries one of the listed tags, OnCollisionEnter spawns breakedwall at the
 * wall's pose, copies the wall's local scale onto it and destroys the wall.
 */
using System;
using UnityEngine;
[Serializable]
public class breakable_wall : MonoBehaviour
{
	public Transform breakedwall;
	public Transform magam;
	public float torosebesseg;
	public breakable_wall()
	{
		this.torosebesseg = 3f;
	}
	public virtual void Awake()
	{
		this.magam = transform;
	}
	public virtual void OnCollisionEnter(Collision other)
	{
		// The tags checked are Player, ellenfel1 through ellenfel18, shield, explosion, rocket and
		// tornado; any other collider leaves the wall standing.
		if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18") || other.gameObject.CompareTag("shield") || other.gameObject.CompareTag("explosion") || other.gameObject.CompareTag("rocket") || other.gameObject.CompareTag("tornado"))
		{
			Transform t = (Transform) UnityEngine.Object.Instantiate(this.breakedwall, transform.position, transform.rotation);
			// Copying localScale makes the broken piece match a wall scaled in the scene; a wall
			// at scale (2,1,1) yields pieces stretched to (2,1,1).
			t.transform.localScale = this.magam.transform.localScale;
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
