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
		if (!(base.transform.localScale.x >= this.hatokor))
		{
			base.transform.localScale = base.transform.localScale + new Vector3((float)1.5, (float)1.5, (float)1.5);
		}
		else
		{
			Destroy(base.gameObject);
		}
	}
}
