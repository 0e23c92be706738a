/*
 * A spinning pickup expires after sixty seconds, shrinking over its final second. It gives the
 * rocket power-up to the player, or sets rocketing on an enemy that touches it. On player contact
 * it stores the power-up number, shows uzenet through GUImessage, flags powerupbutton to refresh
 * and counts the pickup in PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class extra_rocket : MonoBehaviour
{
	public float rotateSpeed;

	public string uzenet;

	public float idozito;

	public bool idozitett;

	public extra_rocket()
	{
		rotateSpeed = 90f;
		uzenet = "Pig Rocket!";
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
			// GUImessage and powerupbutton must exist in the scene with their components, because
			// the Find and GetComponent results are used without checks.
			PlayerPrefs.SetInt("activepowerup", 3);
			((message)GameObject.Find("GUImessage").GetComponent(typeof(message))).szoveg.text = uzenet;
			((message)GameObject.Find("GUImessage").GetComponent(typeof(message))).refresh = true;
			((powerupbutton)GameObject.Find("powerupbutton").GetComponent(typeof(powerupbutton))).refresh = true;
			PlayerPrefs.SetInt("collectedpowerup", PlayerPrefs.GetInt("collectedpowerup") + 1);
			UnityEngine.Object.DestroyObject(gameObject);
		}
		// Only the tags ellenfel1 to ellenfel18 are matched, and an object with any other tag is
		// ignored here.
		if (other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18"))
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).rocketing = true;
			// Enemy pickups also add one to the rocket counter in PlayerPrefs, which the player
			// path leaves unchanged.
			PlayerPrefs.SetInt("rocket", PlayerPrefs.GetInt("rocket") + 1);
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
