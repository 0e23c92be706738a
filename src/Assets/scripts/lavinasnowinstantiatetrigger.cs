/*
 * When the Player or an ellenfel1 to ellenfel18 object enters while the trigger is armed, flips a
 * coin. On success it drops three copies of lavina at the three markers, each with a different
 * scale.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class lavinasnowinstantiatetrigger : MonoBehaviour
{
	public Transform lavinaposition1;
	public Transform lavinaposition2;
	public Transform lavinaposition3;
	public Transform lavina;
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
		if (other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18"))
		{
			if (johetalavina)
			{
				// Returns a float in [1, 3). A value below 2 passes about half the time and is
				// reused below as a scale, so at that point it always lies between 1 and 2.
				veletlen = UnityEngine.Random.Range(1f, 3f);
				if (veletlen < 2f)
				{
					Transform ice = (Transform) UnityEngine.Object.Instantiate(lavina, lavinaposition1.position, lavinaposition1.rotation);
					// The first copy is 1.5 times prefab size, the second stays at prefab size and
					// the third is scaled by the roll; for example, a roll of 1.4 gives 1.4 times.
					ice.transform.localScale = ice.transform.localScale * 1.5f;
					UnityEngine.Object.Instantiate(lavina, lavinaposition2.position, lavinaposition2.rotation);
					Transform ice3 = (Transform) UnityEngine.Object.Instantiate(lavina, lavinaposition3.position, lavinaposition3.rotation);
					ice3.transform.localScale = ice3.transform.localScale * veletlen;
				}
			}
			// Every qualifying entry restarts the 71-frame cooldown, whether the trigger was armed
			// or not.
			triggercounter = 0;
			johetalavina = false;
		}
	}
	
	public virtual void Main()
	{
	}
	
}
