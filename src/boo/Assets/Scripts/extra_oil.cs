/*
 * A spinning pickup lasts sixty seconds and shrinks during its last one. It simply disappears when
 * the Player touches it; enemies pass through, and no power-up or counter is recorded.
 */
using System;
using UnityEngine;

[Serializable]
public class extra_oil : MonoBehaviour
{
	public float rotateSpeed;

	public GameObject olaj;

	public float idozito;

	public bool idozitett;

	public extra_oil()
	{
		rotateSpeed = 90f;
		idozito = 60f;
		idozitett = true;
	}

	public virtual void Update()
	{
		transform.Rotate(0f, rotateSpeed * Time.deltaTime, 0f);
		idozito -= Time.deltaTime;
		if (idozitett)
		{
			if (idozito < 1f)
			{
				transform.localScale = transform.localScale - new Vector3(1.1f, 1.1f, 1.1f) * Time.deltaTime;
			}
			if (idozito < 0.001f)
			{
				UnityEngine.Object.Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("Player"))
		{
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
