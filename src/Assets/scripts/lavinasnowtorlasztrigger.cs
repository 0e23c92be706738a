/*
 * On Player entry after a cooldown of more than 70 frames, flips a coin and on success spawns
 * omlas1 and omlas2 at their two markers. Every Player entry, armed or not, disarms the trigger
 * and restarts the cooldown.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class lavinasnowtorlasztrigger : MonoBehaviour
{
	public Transform lavinaposition1;
	public Transform lavinaposition2;
	public Transform omlas1;
	public Transform omlas2;
	public float veletlen;
	public bool johetalavina;
	public int triggercounter;
	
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
		if (other.gameObject.CompareTag("Player"))
		{
			if (johetalavina)
			{
				veletlen = UnityEngine.Random.Range(1f, 3f);
				// Range(1f, 3f) comes out below 2 about half the time.
				if (veletlen < 2f)
				{
					Transform iceomlas = (Transform) UnityEngine.Object.Instantiate(omlas1, lavinaposition1.position, lavinaposition1.rotation);
					Transform iceomlas2 = (Transform) UnityEngine.Object.Instantiate(omlas2, lavinaposition2.position, lavinaposition2.rotation);
				}
			}
			triggercounter = 0;
			johetalavina = false;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
