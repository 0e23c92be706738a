/*
 * Hides ho when a Player- or dummy-tagged object collides, and shows it again after more than 200
 * Update frames with no such collision; each collision restarts the count.
 */
using System;
using UnityEngine;
[Serializable]
public class cavezone : MonoBehaviour
{
	public GameObject ho;
	public int triggercounter;
	public virtual void Update()
	{
		this.triggercounter++;
		if (this.triggercounter > 200)
		{
			this.ho.active = true;
		}
		return;
	}
	public virtual void OnCollisionEnter(Collision other)
	{
		if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("dummy"))
		{
			this.ho.active = false;
			this.triggercounter = 0;
		}
		return;
	}
}
