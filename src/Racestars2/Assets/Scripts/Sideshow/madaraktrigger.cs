/*
 * Can spawn a copy of madarak at this object's position and rotation when the player or a tagged
 * opponent enters the trigger. Each entry that gets through rolls one chance in fifteen, then
 * starts a cooldown of about seventy frames before the next roll is allowed.
 */
using System;
using UnityEngine;

[Serializable]
public class madaraktrigger : MonoBehaviour
{
	public Transform madarak;
	public float veletlen1;
	public bool johetamadar;
	public int triggercounter;

	public virtual void Update()
	{
		triggercounter++;
		// The cooldown counts frames, so its length in seconds depends on the frame rate; the
		// first roll also needs 71 frames after the scene starts.
		if (triggercounter > 70)
		{
			johetamadar = true;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if ((other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18")) && this.johetamadar)
		{
			// The float range includes both ends, so a roll below 1 out of 0 to 15 happens about
			// one time in fifteen.
			veletlen1 = UnityEngine.Random.Range(0f, 15f);
			if (veletlen1 < 1)
			{
				UnityEngine.Object.Instantiate(madarak, transform.position, transform.rotation);
			}
			// The cooldown restarts whether or not the prefab was spawned.
			triggercounter = 0;
			johetamadar = false;
		}
	}
}
