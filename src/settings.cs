/*
 * Runs the in-game options menu. Start applies the saved volume and grass setting and picks a GUI
 * skin by screen width, and OnGUI then draws a grid of toggle buttons whose state lives in
 * PlayerPrefs. Most toggles only write a 0/1 key for other scripts to read. Music, textures,
 * shadows and grass also change the scene at once, through the object named "Camera",
 * QualitySettings, the "nap" light and the "Terrain" detail settings. The volume slider writes its
 * value back to PlayerPrefs on every GUI pass, and Start reads it again on the next load.
 */
using UnityEngine;

public class settings : MonoBehaviour {
	/// <summary>
	/// There is one skin per screen size; Start copies one of them into TrakiSkin, and OnGUI
	/// assigns that to GUI.skin on each call.
	/// </summary>
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;
	public bool bg = true;
	public bool sfxbutton = true;
	public bool waypointsbutton = true;
	public bool shadowmenubutton = true;
	public bool lowpolymenubutton = true;
	public bool tiltbutton;
	public bool extrasbutton;
	public AudioClip[] myMusic;
	/// <summary>
	/// This is the slider value in the range 0 to 1, mirrored into AudioListener.volume and the
	/// "volume" pref.
	/// </summary>
	public float inGameVolume = 1.0f;


	public void Start() {
		// GetFloat returns 0 for a missing key, so with no saved value the listener starts at
		// volume 0.
		inGameVolume = PlayerPrefs.GetFloat("volume");
		AudioListener.volume = inGameVolume;

		// The int is compared with 0.5 as a float, so this branch means a stored value of 0 or
		// below, which is also what a missing key gives. A draw distance and density of zero hide
		// the terrain detail objects.
		if (PlayerPrefs.GetInt("grass") < 0.5f) {
			GameObject.FindWithTag("Terrain").GetComponent<Terrain>().detailObjectDistance = 0;
			GameObject.FindWithTag("Terrain").GetComponent<Terrain>().detailObjectDensity = 0;
		}

		// Later checks override earlier ones, so the largest threshold passed wins. A 1366-wide
		// screen passes 610, 910 and 1100 but not 1500, giving TrakiSkin1280; anything 610 or
		// narrower keeps TrakiSkin480.
		TrakiSkin = TrakiSkin480;
		if (Screen.width > 610)
			TrakiSkin = TrakiSkin800;
		if (Screen.width > 910)
			TrakiSkin = TrakiSkin1024;
		if (Screen.width > 1100)
			TrakiSkin = TrakiSkin1280;
		if (Screen.width > 1500)
			TrakiSkin = TrakiSkin1920;
		if (Screen.width > 2300)
			TrakiSkin = TrakiSkin2560;
	}

	public void OnGUI() {
		// Layout grid: keper-wide columns start at width/2 - keper, width/2 and width/2 + keper,
		// and rows start at por03 + keper2*n. At 1280x720, keper is 320, keper2 is 72 and por03 is
		// 36, so row 4 begins at y 324.
		int keper = Screen.width/4;
		int keper2 = Screen.height/10;

		int eger = Screen.width/20;
		int eger2 = Screen.height/20;

		int bsor01 = Screen.width/2 - Screen.width/20 - Screen.height/20 / 2;
		int bsor02 = Screen.height - Screen.height/20*4;

		int por01 = Screen.width/2;

		int por03 = Screen.height/20;

		int jsor01 = Screen.width/2 - Screen.height/20 - Screen.height/20 / 2;
		int jsor02 = Screen.height - Screen.height/20*4;

		// Each setting below is one of two buttons drawn in the same rect and chosen by its stored
		// value, so the label names the current state. A click writes the other value, and the
		// other label is shown from then on.
		GUI.skin = TrakiSkin;

		//// MUSIC
		if (PlayerPrefs.GetInt("music") < 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + por03 + por03, keper, keper2), "Music OFF")) {
			// Turning music on unmutes and plays the Camera's AudioSource, then playRandomMusic
			// swaps in a random clip and starts it again.
			PlayerPrefs.SetInt("music", 1);
			GameObject.Find("Camera").audio.mute = false;
			GameObject.Find("Camera").audio.Play();
			playRandomMusic();
		}

		// The Music and Sfx buttons sit at y 3*por03, which matches row 1 (por03 + keper2) up to
		// integer rounding.
		if (PlayerPrefs.GetInt("music") > 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + por03 + por03, keper, keper2), "Music ON")) {
			PlayerPrefs.SetInt("music", 0);
			GameObject.Find("Camera").audio.mute = true;
			GameObject.Find("Camera").audio.Stop();
		}


		//// SOUND EFFECTS
		if (PlayerPrefs.GetInt("sfx") < 0.5f && GUI.Button(new Rect(Screen.width/2, por03 + por03 + por03, keper, keper2), "Sfx OFF")) {
			PlayerPrefs.SetInt("sfx", 1);
		}

		if (PlayerPrefs.GetInt("sfx") > 0.5f && GUI.Button(new Rect(Screen.width/2, por03 + por03 + por03, keper, keper2), "Sfx ON")) {
			PlayerPrefs.SetInt("sfx", 0);
		}


		///// TEXTURES
		if (PlayerPrefs.GetInt("texturequality") < 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2*3, keper, keper2), "High Textures")) {
			PlayerPrefs.SetInt("texturequality", 1);
			// The second argument also applies expensive changes; 0 and 1 are indexes into the
			// project's quality level list.
			QualitySettings.SetQualityLevel(0, true);
		}

		if (PlayerPrefs.GetInt("texturequality") > 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2*3, keper, keper2), "Low Textures")) {
			PlayerPrefs.SetInt("texturequality", 0);
			QualitySettings.SetQualityLevel(1, true);
		}


		// This key and the invisiblecontrols and waving keys are compared with == 0 or == 1, so
		// any other stored value shows neither button.
		if (PlayerPrefs.GetInt("controlset") == 1 && GUI.Button(new Rect(Screen.width/2, por03 + keper2*3, keper, keper2), "Tilt Control")) {
			PlayerPrefs.SetInt("controlset", 0);
		}

		if (PlayerPrefs.GetInt("controlset") == 0 && GUI.Button(new Rect(Screen.width/2, por03 + keper2*3, keper, keper2), "OnScreen Control")) {
			PlayerPrefs.SetInt("controlset", 1);
		}

		// INVISIBLE
		if (PlayerPrefs.GetInt("invisiblecontrols") == 1 && GUI.Button(new Rect(Screen.width/2 + keper, por03 + keper2*3, keper, keper2), "Invisible Controls")) {
			PlayerPrefs.SetInt("invisiblecontrols", 0);
		}

		if (PlayerPrefs.GetInt("invisiblecontrols") == 0 && GUI.Button(new Rect(Screen.width/2 + keper, por03 + keper2*3, keper, keper2), "Visible Controls")) {
			PlayerPrefs.SetInt("invisiblecontrols", 1);
		}


		// WAYPOINTS
		if (PlayerPrefs.GetInt("waypoints") < 0.5f && GUI.Button(new Rect(Screen.width/2, por03 + keper2*5, keper, keper2), "Waypoints OFF")) {
			PlayerPrefs.SetInt("waypoints", 1);
		}

		if (PlayerPrefs.GetInt("waypoints") > 0.5f && GUI.Button(new Rect(Screen.width/2, por03 + keper2*5, keper, keper2), "Waypoints ON")) {
			PlayerPrefs.SetInt("waypoints", 0);
		}


		//PARTICLE
		if (PlayerPrefs.GetInt("particles") < 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2*5, keper, keper2), "Particles OFF")) {
			PlayerPrefs.SetInt("particles", 1);
		}

		if (PlayerPrefs.GetInt("particles") > 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2*5, keper, keper2), "Particles ON")) {
			PlayerPrefs.SetInt("particles", 0);
		}


		//Tiretracks
		if (PlayerPrefs.GetInt("tiretracks") < 0.5f && GUI.Button(new Rect(Screen.width/2, por03 + keper2*6, keper, keper2), "Tiretracks OFF")) {
			PlayerPrefs.SetInt("tiretracks", 1);
		}

		if (PlayerPrefs.GetInt("tiretracks") > 0.5f && GUI.Button(new Rect(Screen.width/2, por03 + keper2*6, keper, keper2), "Tiretracks ON")) {
			PlayerPrefs.SetInt("tiretracks", 0);
		}


		////LOWPOLYENEMIE
		if (PlayerPrefs.GetInt("lowpoly") > 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2*6, keper, keper2), "Low-Res Enemies")) {
			PlayerPrefs.SetInt("lowpoly", 0);
		}

		if (PlayerPrefs.GetInt("lowpoly") < 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2*6, keper, keper2), "High-Res Enemies")) {
			PlayerPrefs.SetInt("lowpoly", 1);
		}


		// SHADOWS
		if (PlayerPrefs.GetInt("trakishadows") < 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2 * 4, keper, keper2), "Shadows OFF")) {
			PlayerPrefs.SetInt("trakishadows", 1);
			// Shadows are changed on the Light of the object tagged "nap": Hard when switched on,
			// None when switched off.
			GameObject.FindWithTag("nap").GetComponent<Light>().shadows = LightShadows.Hard;
		}

		if (PlayerPrefs.GetInt("trakishadows") > 0.5f && GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2 * 4, keper, keper2), "Shadows ON")) {
			PlayerPrefs.SetInt("trakishadows", 0);
			GameObject.FindWithTag("nap").GetComponent<Light>().shadows = LightShadows.None;
		}

		// GRASS
		if (PlayerPrefs.GetInt("grass") < 0.5f && GUI.Button(new Rect(Screen.width/2, por03 + keper2 * 4, keper, keper2), "Grass OFF")) {
			// 92 and 0.25 are the detail draw distance and density restored when grass is enabled;
			// switching it off sets both to 0, as Start does.
			GameObject.FindWithTag("Terrain").GetComponent<Terrain>().detailObjectDistance = 92;
			GameObject.FindWithTag("Terrain").GetComponent<Terrain>().detailObjectDensity = 0.25f;
			PlayerPrefs.SetInt("grass", 1);
		}

		if (PlayerPrefs.GetInt("grass") > 0.5f && GUI.Button(new Rect(Screen.width/2, por03 + keper2 * 4, keper, keper2), "Grass ON")) {
			GameObject.FindWithTag("Terrain").GetComponent<Terrain>().detailObjectDistance = 0;
			GameObject.FindWithTag("Terrain").GetComponent<Terrain>().detailObjectDensity = 0;
			PlayerPrefs.SetInt("grass", 0);
		}

		// FLAGS
		if (PlayerPrefs.GetInt("waving") == 1 && GUI.Button(new Rect(Screen.width/2 + keper, por03 + keper2 * 4, keper, keper2), "Waving Flags")) {
			PlayerPrefs.SetInt("waving", 0);
		}
		if (PlayerPrefs.GetInt("waving") == 0 && GUI.Button(new Rect(Screen.width/2 + keper, por03 + keper2 * 4, keper, keper2), "Simple Flags")) {
			PlayerPrefs.SetInt("waving", 1);
		}


		///// VOLUME
		GUI.Button(new Rect(Screen.width/2 - keper, por03 + keper2*2, Screen.width/8, keper2), "Volume");
		// The Volume button only serves as a label, and its click is ignored. The listener takes
		// the value from before this pass's slider update, so a drag is heard one GUI call later.
		AudioListener.volume = inGameVolume;
		// At 720 high, the slider top is 36 + 108 + 36 = 180, and its left edge is at 3/8 of the
		// width.
		inGameVolume = GUI.HorizontalSlider(new Rect(Screen.width/2 - Screen.width/8, por03 + keper2*1.5f + por03, Screen.width/2 - Screen.width/8, Screen.height/5), inGameVolume, 0.0F, 1.0F);
		// This is written on every GUI call, not only on change.
		PlayerPrefs.SetFloat("volume", inGameVolume);
	}



	public void playRandomMusic() {
		// The int overload of Random.Range excludes its max, so the index runs from 0 to
		// myMusic.Length - 1.
		GameObject.Find("Camera").audio.clip = myMusic[Random.Range(0, myMusic.Length)];
		GameObject.Find("Camera").audio.Play();
	}

}
