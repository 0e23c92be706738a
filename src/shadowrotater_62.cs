/*
 * Each frame, finds the nearest of up to thirteen light transforms, namely the objects tagged
 * terepefeny1 to terepefeny12 plus the "nap" object, and turns this object toward it. Missing
 * lights fall back to nap, so they only compete at nap's distance. Camera distance against meddig
 * shows or hides arnyek through the same near/far latch used by shadowrotater. The projector's far
 * clip shrinks with the distance to the chosen light. Start must run before Update, because it
 * fills myTransform, kamera and the light slots.
 */
using UnityEngine;

public class shadowrotater_62 : MonoBehaviour {

	public Transform myTransform;
	public Transform nap;
	public Transform feny1;
	/// <summary>
	/// These hold the per-frame distance from this object to each light and are overwritten at the
	/// top of every Update.
	/// </summary>
	public float feny1distance = 500;
	public Transform feny2;
	public float feny2distance = 500;
	public Transform feny3;
	public float feny3distance = 500;
	public Transform feny4;
	public float feny4distance = 500;
	public Transform feny5;
	public float feny5distance = 500;
	public Transform feny6;
	public float feny6distance = 500;
	public Transform feny7;
	public float feny7distance = 500;
	public Transform feny8;
	public float feny8distance = 500;
	public Transform feny9;
	public float feny9distance = 500;
	public Transform feny10;
	public float feny10distance = 500;
	public Transform feny11;
	public float feny11distance = 500;
	public Transform feny12;
	public float feny12distance = 500;
	public Transform feny13;
	public float feny13distance = 500;

	public Transform closestlight;
	/// <summary>
	/// This is reset to 500 each frame, so only a light closer than 500 can replace closestlight.
	/// </summary>
	public float closestlightmagnitude = 500;
	public Transform kamera;

	public float meddig = 80;
	public bool LODnear;
	public bool LODfar = true;

	public GameObject arnyek;
	public GameObject projector;

	public void Start() {
		if (PlayerPrefs.GetInt("trakishadows") < 0.5f) {
			// Destroy takes effect after the current frame, so the rest of Start still runs.
			Destroy(gameObject);
		}

		kamera = GameObject.FindWithTag("MainCamera").transform;
		myTransform = GetComponent<Transform>();

		if (PlayerPrefs.GetInt("trakishadows") < 0.5f) {
			Destroy(arnyek);
		}



		// should never occur LOL
		if (!nap) {
			nap = GameObject.FindWithTag("nap").transform;
			// closestlight is seeded only when nap was not set in the inspector; otherwise it
			// stays as assigned until Update picks a light.
			closestlight = nap;
		}

		if (!kamera) kamera = GameObject.FindWithTag("MainCamera").transform;
		// should never occur LOL

		// NEW STUFF
		feny1 = GameObject.FindWithTag("terepefeny1")?.transform;
		feny2 = GameObject.FindWithTag("terepefeny2")?.transform;
		feny3 = GameObject.FindWithTag("terepefeny3")?.transform;
		feny4 = GameObject.FindWithTag("terepefeny4")?.transform;
		feny5 = GameObject.FindWithTag("terepefeny5")?.transform;
		feny6 = GameObject.FindWithTag("terepefeny6")?.transform;
		feny7 = GameObject.FindWithTag("terepefeny7")?.transform;
		feny8 = GameObject.FindWithTag("terepefeny8")?.transform;
		feny9 = GameObject.FindWithTag("terepefeny9")?.transform;
		feny10 = GameObject.FindWithTag("terepefeny10")?.transform;
		feny11 = GameObject.FindWithTag("terepefeny11")?.transform;
		feny12 = GameObject.FindWithTag("terepefeny12")?.transform;
		// Slot 13 is always nap itself, with no null check.
		feny13 = GameObject.FindWithTag("nap").transform;
	}

	public void Update() {

		// If no light is within 500, none of the comparisons below succeed and closestlight keeps
		// last frame's value.
		closestlightmagnitude = 500;

		// should never occur LOL
		if (!feny1) feny1 = nap;
		if (!feny2) feny2 = nap;
		if (!feny3) feny3 = nap;
		if (!feny4) feny4 = nap;
		if (!feny5) feny5 = nap;
		if (!feny6) feny6 = nap;
		if (!feny7) feny7 = nap;
		if (!feny8) feny8 = nap;
		if (!feny9) feny9 = nap;
		if (!feny10) feny10 = nap;
		if (!feny11) feny11 = nap;
		if (!feny12) feny12 = nap;
		if (!feny13) feny13 = nap;
		// should never occur LOL




		// NEW STUFF
		feny1distance = (feny1.position - myTransform.position).magnitude;
		feny2distance = (feny2.position - myTransform.position).magnitude;
		feny3distance = (feny3.position - myTransform.position).magnitude;
		feny4distance = (feny4.position - myTransform.position).magnitude;
		feny5distance = (feny5.position - myTransform.position).magnitude;
		feny6distance = (feny6.position - myTransform.position).magnitude;
		feny7distance = (feny7.position - myTransform.position).magnitude;
		feny8distance = (feny8.position - myTransform.position).magnitude;
		feny9distance = (feny9.position - myTransform.position).magnitude;
		feny10distance = (feny10.position - myTransform.position).magnitude;
		feny11distance = (feny11.position - myTransform.position).magnitude;
		feny12distance = (feny12.position - myTransform.position).magnitude;
		feny13distance = (feny13.position - myTransform.position).magnitude;

		// A strict > keeps the earlier slot on ties: if feny3 and feny13 are both 120 away, feny3
		// stays chosen.
		if (closestlightmagnitude > feny1distance) {

			closestlight = feny1;
			closestlightmagnitude = feny1distance;
		}

		if (closestlightmagnitude > feny2distance) {

			closestlight = feny2;
			closestlightmagnitude = feny2distance;
		}

		if (closestlightmagnitude > feny3distance) {

			closestlight = feny3;
			closestlightmagnitude = feny3distance;
		}

		if (closestlightmagnitude > feny4distance) {

			closestlight = feny4;
			closestlightmagnitude = feny4distance;
		}

		if (closestlightmagnitude > feny5distance) {

			closestlight = feny5;
			closestlightmagnitude = feny5distance;
		}
		if (closestlightmagnitude > feny6distance) {

			closestlight = feny6;
			closestlightmagnitude = feny6distance;
		}

		if (closestlightmagnitude > feny7distance) {

			closestlight = feny7;
			closestlightmagnitude = feny7distance;
		}
		if (closestlightmagnitude > feny8distance) {

			closestlight = feny8;
			closestlightmagnitude = feny8distance;
		}
		if (closestlightmagnitude > feny9distance) {

			closestlight = feny9;
			closestlightmagnitude = feny9distance;
		}
		if (closestlightmagnitude > feny10distance) {

			closestlight = feny10;
			closestlightmagnitude = feny10distance;
		}

		if (closestlightmagnitude > feny11distance) {

			closestlight = feny11;
			closestlightmagnitude = feny11distance;
		}

		if (closestlightmagnitude > feny12distance) {

			closestlight = feny12;
			closestlightmagnitude = feny12distance;
		}
		if (closestlightmagnitude > feny13distance) {

			closestlight = feny13;
			closestlightmagnitude = feny13distance;
		}

		transform.LookAt(closestlight);


		float kamerameddig = (kamera.position - myTransform.position).magnitude;
		// This uses the same latch as shadowrotater; exactly at meddig, neither branch fires.
		if (kamerameddig > meddig && LODfar) {

			arnyek.SetActive(false);

			LODfar = false;
			LODnear = true;
		}

		if (kamerameddig < meddig && LODnear) {

			arnyek.SetActive(true);

			LODnear = false;
			LODfar = true;
		}

		// The far clip depends on the nearest light, not the camera: a light 40 away gives 30 - 10
		// = 20.
		projector.GetComponent<Projector>().farClipPlane = 30 - closestlightmagnitude/4;
	}
}
