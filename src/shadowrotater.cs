/*
 * Each frame, turns this object toward the "nap" object and shows or hides arnyek by camera
 * distance against meddig. It also shrinks the projector's far clip as the camera moves away, and
 * removes itself when shadows are off or realtime shadows are on.
 */
using UnityEngine;

public class shadowrotater : MonoBehaviour {

	public Transform myTransform;


	public Transform nap;
	public Transform target;
	public float meddig = 80;
	public bool LODnear;
	public bool LODfar = true;

	public GameObject arnyek;
	public GameObject projector;

	public void Start() {
		if (PlayerPrefs.GetInt("trakishadows") < 0.5f)
		{
			Destroy(gameObject);
		}

		if (PlayerPrefs.GetInt("realtimeshadows") > 0.5f)
		{
			Destroy(gameObject);
		}

		target = GameObject.FindWithTag("MainCamera").transform;
		myTransform = GetComponent<Transform>();
	}


	public void Update() {
		if (!nap) nap = GameObject.FindWithTag("nap").transform;
		transform.LookAt(nap);

		float kamerameddig = (target.position - myTransform.position).magnitude;
		// LODfar and LODnear act as a latch, so SetActive runs only when the distance crosses
		// meddig.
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

		// With the camera 40 away, the far clip is 30 - 10 = 20.
		projector.GetComponent<Projector>().farClipPlane = 30 - kamerameddig/4;
	}


	public void LateUpdate() {
		if (!target) target = GameObject.FindWithTag("MainCamera").transform;
	}
}
