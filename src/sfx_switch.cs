/*
 * Turns this object's audio off on "selectingscreen" or with sfx off; with music off, sets full
 * volume.
 */
using UnityEngine;

public class sfx_switch : MonoBehaviour {

	public void Awake() {
		if (Application.loadedLevelName == "selectingscreen")
			audio.enabled = false;

		if (PlayerPrefs.GetInt("sfx") >= 0.5f) {
			if (PlayerPrefs.GetInt("music") == 0)
			{
				audio.volume = 1;
			}
		}
		else
			audio.enabled = false;
	}
}
