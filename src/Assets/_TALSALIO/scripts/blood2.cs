/*
 * Grows the object slowly and fades its material alpha by 0.08 per second, destroying it once
 * alpha drops below 0.01.
 */
using UnityEngine;
using System;

[Serializable]
public class blood2 : MonoBehaviour
{

	void Update ()
	{
		transform.localScale = transform.localScale + new Vector3(0.03f,0.03f,0.03f) * Time.deltaTime;
		Color szin = renderer.material.color;
		szin.a -= 0.08f * Time.deltaTime;
		renderer.material.color = szin;
		if(renderer.material.color.a < 0.01f)
			Destroy(gameObject);
	}
}
