/*
 * Grows its object by 1.5 on every axis each frame until the x scale reaches hatokor, then
 * destroys it. From scale 1 with hatokor 4, it reaches 4 after two frames and is destroyed on the
 * third Update.
 */
using System;
using UnityEngine;

[Serializable]
public class lokeshullam : MonoBehaviour
{
	public int hatokor;

	public lokeshullam()
	{
		hatokor = 4;
	}

	public virtual void Update()
	{
		if (transform.localScale.x < this.hatokor)
		{
			transform.localScale = transform.localScale + new Vector3(1.5f, 1.5f, 1.5f);
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
