/*
 * eztgenerald is respawned as a child at this object's position sixty seconds after the copy
 * tracked in ezhelyett has been destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class extra_regenerating : MonoBehaviour
{
	public Transform eztgenerald;

	public Transform ezhelyett;

	public float stopper;

	public bool ures;

	public virtual void Update()
	{
		if (ures)
		{
			stopper += Time.deltaTime;
			if (stopper > 60f)
			{
				Transform transform = (Transform)UnityEngine.Object.Instantiate(eztgenerald, this.transform.position, Quaternion.identity);
				transform.parent = this.transform;
				ezhelyett = transform;
				stopper = 0f;
				ures = false;
			}
		}
		if (!ures)
		{
			// Unity's null check is true for a destroyed object, which is how removal is detected.
			if (ezhelyett == null)
			{
				ures = true;
			}
		}
	}
}
