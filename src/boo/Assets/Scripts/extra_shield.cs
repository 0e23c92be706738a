/*
 * A spinning pickup expires after sixty seconds, shrinking over its final second, and reacts only
 * to the Player. It records power-up 2 in PlayerPrefs, shows uzenet, flags the power-up button to
 * refresh and counts the pickup.
 */
using System;
using UnityEngine;

[Serializable]
public class extra_shield : MonoBehaviour
{
	public float rotateSpeed;

	public string uzenet;

	public float idozito;

	public bool idozitett;

	public extra_shield()
	{
		rotateSpeed = 90f;
		uzenet = "Snow-plow Frontal Shield!";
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
				// With a Time.deltaTime of 0.02, each frame takes 0.022 off every axis.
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
			PlayerPrefs.SetInt("activepowerup", 2);
			((message)GameObject.Find("GUImessage").GetComponent(typeof(message))).szoveg.text = uzenet;
			((message)GameObject.Find("GUImessage").GetComponent(typeof(message))).refresh = true;
			((powerupbutton)GameObject.Find("powerupbutton").GetComponent(typeof(powerupbutton))).refresh = true;
			PlayerPrefs.SetInt("collectedpowerup", PlayerPrefs.GetInt("collectedpowerup") + 1);
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
