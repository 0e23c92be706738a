/*
 * Shows up to six objects while the Player-tagged object is nearer than hatar to thisTransform and
 * hides them once it is farther, checking every frame.
 */
#pragma warning disable 168
#pragma warning disable 219
using System;
using UnityEngine;
[System.Serializable]
public class lavafroccsswitch : MonoBehaviour
{
	public Transform targetedplayer;
	/// <summary>
	/// Has no default, so it must be assigned, because Update reads its position every frame.
	/// </summary>
	public Transform thisTransform;
	public float hatar;
	public float distance;
	public GameObject targy1;
	public GameObject targy2;
	public GameObject targy3;
	public GameObject targy4;
	public GameObject targy5;
	public GameObject targy6;
	public lavafroccsswitch()
	{
		hatar = 100f;
	}
	
	public virtual void Update()
	{
		if (!targetedplayer)
		{
			targetedplayer = GameObject.FindWithTag("Player").transform;
		}
		distance = (targetedplayer.position - thisTransform.position).magnitude;
		// Empty targy slots are skipped. At a distance exactly equal to hatar neither branch runs,
		// so the objects keep their current state.
		if (distance < hatar)
		{
			if (targy1)
			{
				targy1.SetActive(true);
			}
			if (targy2)
			{
				targy2.SetActive(true);
			}
			if (targy3)
			{
				targy3.SetActive(true);
			}
			if (targy4)
			{
				targy4.SetActive(true);
			}
			if (targy5)
			{
				targy5.SetActive(true);
			}
			if (targy6)
			{
				targy6.SetActive(true);
			}
		}
		if (distance > hatar)
		{
			if (targy1)
			{
				targy1.SetActive(false);
			}
			if (targy2)
			{
				targy2.SetActive(false);
			}
			if (targy3)
			{
				targy3.SetActive(false);
			}
			if (targy4)
			{
				targy4.SetActive(false);
			}
			if (targy5)
			{
				targy5.SetActive(false);
			}
			if (targy6)
			{
				targy6.SetActive(false);
			}
		}
	}
	
	public virtual void Main()
	{
	}
	
}
