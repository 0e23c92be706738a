/*
 * Loads the selectingscreen scene once more than a tenth of a second has passed since this
 * component began updating.
 */
using System;
using UnityEngine;

[Serializable]
public class loadnext : MonoBehaviour
{
	private float ido;

	public virtual void Update()
	{
		ido += Time.deltaTime;
		if (ido > 0.1f)
		{
			Application.LoadLevel("selectingscreen");
		}
	}
}
