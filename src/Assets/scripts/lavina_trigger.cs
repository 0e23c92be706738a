/*
 * Gives the Player a one-in-three chance of destroying gat and magam on entering this trigger, but
 * only once more than 70 frames have passed since the last Player entry.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class lavina_trigger : MonoBehaviour
{
	public GameObject gat;
	public GameObject magam;
	public int veletlen;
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
				veletlen = UnityEngine.Random.Range(0, 3);
				// The int overload of Range excludes 3, so only a roll of 0 passes.
				if (veletlen < 1)
				{
					UnityEngine.Object.DestroyObject(gat);
					UnityEngine.Object.DestroyObject(magam);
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
