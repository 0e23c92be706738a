/*
 * Aims the player's projector at the "nap" object with a fixed far clip of 30. It is removed when
 * shadows are off.
 */
using UnityEngine;

public class shadowrotater_forplayer : MonoBehaviour {
	public Transform nap;

	public bool multiplelightsources;

	public GameObject projector;

	public GameObject magam;


	public void Start() {
		if (PlayerPrefs.GetInt("trakishadows") < 0.5f)
		{
			Destroy(gameObject);
		}

		if (PlayerPrefs.GetInt("realtimeshadows") > 0.5f)
		{
			Destroy(magam);
		}

		// This removes only this component, not the object.
		if (multiplelightsources) Destroy(this);
	}


	public void Update() {
		projector.GetComponent<Projector>().farClipPlane = 30;

		if (!nap) nap = GameObject.FindWithTag("nap").transform;
		transform.LookAt(nap);
	}
}
