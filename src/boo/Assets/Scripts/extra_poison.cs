/*
 * A spinning, timed pickup gives the player poison by changing which of four power-up buttons is
 * shown, or sets poisoning on an enemy that touches it. Update keeps searching for each button by
 * tag until it is found, and it runs the same sixty-second countdown as the other pickups.
 * OnTriggerEnter depends on all four lookups having succeeded.
 */
using System;
using UnityEngine;

[Serializable]
public class extra_poison : MonoBehaviour
{
	public float rotateSpeed;

	public GameObject poisonbutton;

	public GameObject minebutton;

	public GameObject tarcsabutton;

	public GameObject rocketbutton;

	public float idozito;

	public bool idozitett;

	public extra_poison()
	{
		rotateSpeed = 90f;
		idozito = 60f;
		idozitett = true;
	}

	public virtual void Update()
	{
		transform.Rotate(0f, rotateSpeed * Time.deltaTime, 0f);
		// Each lookup repeats every frame only while its reference is missing, so a button that
		// appears later is still found.
		if (!rocketbutton)
		{
			rocketbutton = GameObject.FindWithTag("rocketbutton");
		}
		if (!minebutton)
		{
			minebutton = GameObject.FindWithTag("minebutton");
		}
		if (!poisonbutton)
		{
			poisonbutton = GameObject.FindWithTag("poisonbutton");
		}
		if (!tarcsabutton)
		{
			tarcsabutton = GameObject.FindWithTag("tarcsabutton");
		}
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
		// The player can take this pickup only while the poison button is hidden; if it is already
		// shown, the pickup stays in place.
		if (other.gameObject.CompareTag("Player") && !poisonbutton.active)
		{
			// The other three buttons are hidden first, which leaves poison as the only visible
			// power-up button.
			tarcsabutton.SetActive(false);
			minebutton.SetActive(false);
			rocketbutton.SetActive(false);
			poisonbutton.SetActive(true);
			PlayerPrefs.SetInt("collectedpowerup", PlayerPrefs.GetInt("collectedpowerup") + 1);
			UnityEngine.Object.DestroyObject(gameObject);
		}
		// Enemy contact does not depend on the button state.
		if (other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("ellenfel10") || other.gameObject.CompareTag("ellenfel11") || other.gameObject.CompareTag("ellenfel12") || other.gameObject.CompareTag("ellenfel13") || other.gameObject.CompareTag("ellenfel14") || other.gameObject.CompareTag("ellenfel15") || other.gameObject.CompareTag("ellenfel16") || other.gameObject.CompareTag("ellenfel17") || other.gameObject.CompareTag("ellenfel18"))
		{
			((enemi_traktors)other.gameObject.GetComponent(typeof(enemi_traktors))).poisoning = true;
			UnityEngine.Object.DestroyObject(gameObject);
		}
	}
}
