/*
 * When an object tagged "traktor" hits it, plays a random clip from hangok unless one is already
 * playing. With tobbszor false the component removes itself after the first hit.
 */
using UnityEngine;

public class sfx_hitfence : MonoBehaviour {
	public AudioClip[]hangok;
	public bool tobbszor = true;
	void OnCollisionEnter(Collision collision){
		if (collision.gameObject.CompareTag("traktor")) {
			if (hangok.Length > 0) {
				audio.clip = hangok[Random.Range(0,(hangok.Length))];
				if (!audio.isPlaying) audio.Play();
				if (!tobbszor) Destroy(this);
			}
		}
	}
}
