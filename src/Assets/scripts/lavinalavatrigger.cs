/*
 * Rolls for up to three avalanche spawns when the Player or an ellenfel1 to ellenfel18 object
 * enters this trigger. Each prefab appears at its own marker with roughly a one-in-fifteen chance,
 * independently of the others.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class lavinalavatrigger : MonoBehaviour
{
	public Transform lavinaposition1;
	public Transform lavinaposition2;
	public Transform lavinaposition3;
	public Transform lavina1;
	public Transform lavina2;
	public Transform lavina3;
	public float veletlen1;
	public float veletlen2;
	public float veletlen3;
	public bool johetalavina;
	public int triggercounter;

	/// <summary>
	/// Counts frames, not seconds: after a reset, arming takes 71 frames, which is about 1.2 s at
	/// 60 fps.
	/// </summary>
	public virtual void Update()
	{
		triggercounter++;
		if (triggercounter > 70)
		{
			johetalavina = true;
		}
	}
	
	public virtual void OnTriggerEnter( Collider other )
	{
		if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18"))
		{
			if (johetalavina)
			{
				veletlen1 = UnityEngine.Random.Range(0f, 15f);
				// A float range of 0 to 15 with a cutoff of 1 gives about a 1/15 chance, and all
				// three rolls can succeed on the same entry.
				if (veletlen1 < 1f)
				{
					UnityEngine.Object.Instantiate(lavina1, lavinaposition1.position, lavinaposition1.rotation);
				}
				veletlen2 = UnityEngine.Random.Range(0f, 15f);
				if (veletlen2 < 1f)
				{
					UnityEngine.Object.Instantiate(lavina2, lavinaposition2.position, lavinaposition2.rotation);
				}
				veletlen3 = UnityEngine.Random.Range(0f, 15f);
				if (veletlen3 < 1f)
				{
					UnityEngine.Object.Instantiate(lavina3, lavinaposition3.position, lavinaposition3.rotation);
				}
				// The cooldown restarts only after a roll. Entries while disarmed leave the
				// counter running, unlike the triggers here that reset on every qualifying entry.
				triggercounter = 0;
				johetalavina = false;
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
}
