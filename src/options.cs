/*
 * Runs an options screen drawn with immediate-mode GUI. Start applies the stored volume and grass
 * preference and picks a GUI skin by screen width. OnGUI redraws a column of buttons every frame;
 * each button shows a PlayerPrefs value and, when clicked, writes its opposite or next value.
 * Graphics changes also apply at once to the Light on the object tagged "nap" and to the terrain
 * tagged "Terrain". Help, BACK and Escape hand control to helpscreen or mainmenu by activating
 * that object and deactivating this one, which stops this component's Update and OnGUI.
 */
using UnityEngine;

[System.Serializable]
public class options : MonoBehaviour {

	/// <summary>
	/// Start copies one of these width-specific skins into TrakiSkin, which OnGUI applies on every
	/// pass.
	/// </summary>
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;

	public bool settings = true;

	public bool waypointsbutton = true;

	public GameObject pimpnameobject;

	public GameObject mainmenu;

	public GameObject helpscreen;

	public GameObject carselector;

	public AudioClip[] myMusic;

	public float inGameVolume = 1;

	public virtual void  Start ()
	{
		// Sends "Show" to AD_Manager and "InterstitialCalled" with "Options" to TR_Manager, each
		// only when an object of that name exists in the scene.
		if(GameObject.Find("AD_Manager") != null)
		{
			GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("Show");
		}

		if(GameObject.Find("TR_Manager") != null)
		{
			GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("InterstitialCalled", "Options");
		}
		// PlayerPrefs.GetFloat returns 0 for a key that was never saved, so with no stored volume
		// the listener starts silent.
		inGameVolume = PlayerPrefs.GetFloat("volume");
		AudioListener.volume = inGameVolume;

		// Grass is stored as an int. A value of 1 keeps the terrain details, while 0 or a missing
		// key sets detail distance and density to 0. This needs an object tagged Terrain.
		if (0.5f <= PlayerPrefs.GetInt("grass")) {
		} else {
			(GameObject.FindWithTag ("Terrain").GetComponent (typeof(Terrain)) as Terrain).detailObjectDistance = 0;
			(GameObject.FindWithTag ("Terrain").GetComponent (typeof(Terrain)) as Terrain).detailObjectDensity = 0;
		}

		// Thresholds are checked in rising order and each later match overwrites the earlier one,
		// so the widest threshold passed wins. Width 1280 passes 610, 910 and 1100 but not 1500,
		// giving TrakiSkin1280. A width of 610 or less keeps TrakiSkin480.
		TrakiSkin = TrakiSkin480;
		
		if (Screen.width > 610) {
			TrakiSkin = TrakiSkin800;
		}
		
		if (Screen.width > 910) {
			TrakiSkin = TrakiSkin1024;
		}
		if (Screen.width > 1100) {
			TrakiSkin = TrakiSkin1280;
		}
		
		if (Screen.width > 1500) {
			TrakiSkin = TrakiSkin1920;
		}
		
		if (Screen.width > 2300) {
			TrakiSkin = TrakiSkin2560;
		}
		
	}
	
	public virtual void  Update ()
	{
		// Escape returns to mainmenu, and deactivating this object stops further Update and OnGUI
		// calls here.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			mainmenu.SetActive (true);
			gameObject.SetActive (false); }
	}
	
	public virtual void  OnGUI ()
	{
		//START//
		int gombxsize = Screen.width / 20;
		int gombysize = Screen.height / 20;
		int startgombx = Screen.width / 2 - Screen.width / 20 - Screen.height / 20 / 2;
		int startgomby = Screen.height - Screen.height / 20 * 4;
		int gombx2 = Screen.width / 2;
		// gomby2 is one twentieth of the screen height and sets the top offset of the column. With
		// height 800 it is 40, so the music/sfx row starts at 120 and the rows below start at 200,
		// 280, 360, 440 and 520.
		int gomby2 = Screen.height / 20;
		int startgombx2 = Screen.width / 2 - Screen.height / 20 - Screen.height / 20 / 2;
		int startgomby2 = Screen.height - Screen.height / 20 * 4;
		//END//
		GUI.color = Color.white;
		GUI.skin = TrakiSkin;
		GUI.contentColor = Color.green;
		// The click result is not read, so this green-text button acts as a heading; the colour
		// goes back to white for the other buttons.
		GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), Screen.height / 64, Screen.width / 4, Screen.height / 8), "Select Tractor");
		GUI.contentColor = Color.white;
		// Each setting follows one pattern: the stored int picks which labelled button is drawn,
		// and a click writes the other value. Values other than 0 and 1 draw no button, and a
		// missing key reads as 0. Turning music on starts the Camera audio with a random clip;
		// turning it off stops it.
		if (PlayerPrefs.GetInt("music") == 0) {
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 4), gomby2 + gomby2 + Screen.height / 20, Screen.width / 4, Screen.height / 10), "Music OFF")) {
				PlayerPrefs.SetInt("music", 1);
				
				GameObject.Find("Camera").audio.Play();
				playRandomMusic();
			}
		}
		if (1 == PlayerPrefs.GetInt("music")) {
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 4), gomby2 + gomby2 + Screen.height / 20, Screen.width / 4, Screen.height / 10), "Music ON")) {
				PlayerPrefs.SetInt("music", 0);
				
				GameObject.Find("Camera").audio.Stop();
			}
		}
		
		// Sfx only flips the stored value and sits right of the music button in the same row.
		if (PlayerPrefs.GetInt("sfx") == 0) {
			if (GUI.Button (new Rect(Screen.width / 2, gomby2 + gomby2 + Screen.height / 20, Screen.width / 4, Screen.height / 10), "Sfx OFF")) {
				PlayerPrefs.SetInt("sfx", 1);
			}
		}
		if (1 == PlayerPrefs.GetInt("sfx")) {
			if (GUI.Button (new Rect(Screen.width / 2, gomby2 + gomby2 + Screen.height / 20, Screen.width / 4, Screen.height / 10), "Sfx ON")) {
				PlayerPrefs.SetInt("sfx", 0);
			}
		}
		
		// Besides the stored flag, this toggle shows or hides pimpnameobject at once.
		if (PlayerPrefs.GetInt("playwithpimps") == 1) {
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 2, Screen.width / 4, Screen.height / 10), "Play With Pimps")) {
				PlayerPrefs.SetInt("playwithpimps", 0);
				pimpnameobject.SetActive(false);
			}
		}
		if (PlayerPrefs.GetInt("playwithpimps") == 0) {
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 2, Screen.width / 4, Screen.height / 10), "No Pimps")) {
				PlayerPrefs.SetInt("playwithpimps", 1);
				pimpnameobject.SetActive(true);
			}
		}
		
	
		// controlset 1 is labelled Tilt Control and 0 Button Control; only the value is stored.
		if (PlayerPrefs.GetInt("controlset") == 1) {
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 3, Screen.width / 4, Screen.height / 10), "Tilt Control")) {
				PlayerPrefs.SetInt("controlset", 0);
			}
		}
		if (PlayerPrefs.GetInt("controlset") == 0) {
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 3, Screen.width / 4, Screen.height / 10), "Button Control")) {
				PlayerPrefs.SetInt("controlset", 1);
			}
		}
		
		// Quality cycles Low (0), Med (1), High (2) and back to Low. The label names the current
		// level. A click stores the next level along with the particles, tiretracks, lowpoly,
		// trakishadows, grass and waving flags, and applies shadows and terrain details
		// immediately.
		if (2 == PlayerPrefs.GetInt("texturequality")) {
			// Moving back to Low turns shadows off, clears grass and sets lowpoly to 1.
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 4, Screen.width / 4, Screen.height / 10), "Quality - High")) {
				PlayerPrefs.SetInt("texturequality", 0);
				QualitySettings.SetQualityLevel (1, true);
				PlayerPrefs.SetInt ("particles", 0);
				PlayerPrefs.SetInt ("tiretracks", 0);
				PlayerPrefs.SetInt ("lowpoly", 1);
				PlayerPrefs.SetInt ("trakishadows", 0);
				(GameObject.FindWithTag ("nap").GetComponent (typeof(Light)) as Light).shadows = LightShadows.None;
				(GameObject.FindWithTag ("Terrain").GetComponent (typeof(Terrain)) as Terrain).detailObjectDistance = 0;
				(GameObject.FindWithTag ("Terrain").GetComponent (typeof(Terrain)) as Terrain).detailObjectDensity = 0;
				PlayerPrefs.SetInt ("grass", 0);
				PlayerPrefs.SetInt ("waving", 0);
			}
		}
		if (1 == PlayerPrefs.GetInt("texturequality")) {
			// Moving to High turns on particles, tire tracks, hard shadows and grass, with detail
			// distance 92 and density 0.25.
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 4, Screen.width / 4, Screen.height / 10), "Quality - Med")) {
				PlayerPrefs.SetInt("texturequality", 2);
				QualitySettings.SetQualityLevel (0, true);
				PlayerPrefs.SetInt ("particles", 1);
				PlayerPrefs.SetInt ("tiretracks", 1);
				PlayerPrefs.SetInt ("lowpoly", 1);
				PlayerPrefs.SetInt ("trakishadows", 1);
				(GameObject.FindWithTag ("nap").GetComponent (typeof(Light)) as Light).shadows = LightShadows.Hard;
				(GameObject.FindWithTag ("Terrain").GetComponent (typeof(Terrain)) as Terrain).detailObjectDistance = 92;
				(GameObject.FindWithTag ("Terrain").GetComponent (typeof(Terrain)) as Terrain).detailObjectDensity = 0.25f;
				PlayerPrefs.SetInt ("grass", 1);
				PlayerPrefs.SetInt ("waving", 1);
				}
		}
		if (PlayerPrefs.GetInt ("texturequality") == 0) {
			// Moving to Med keeps hard shadows but clears particles, tire tracks, lowpoly and
			// grass.
			if (GUI.Button (new Rect (Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 4, Screen.width / 4, Screen.height / 10), "Quality - Low")) {
				PlayerPrefs.SetInt ("texturequality", 1);
				QualitySettings.SetQualityLevel (1, true);
				PlayerPrefs.SetInt ("particles", 0);
				PlayerPrefs.SetInt ("tiretracks", 0);
				PlayerPrefs.SetInt ("lowpoly", 0);
				PlayerPrefs.SetInt ("trakishadows", 1);
				(GameObject.FindWithTag ("nap").GetComponent (typeof(Light)) as Light).shadows = LightShadows.Hard;
				(GameObject.FindWithTag ("Terrain").GetComponent (typeof(Terrain)) as Terrain).detailObjectDistance = 0;
				(GameObject.FindWithTag ("Terrain").GetComponent (typeof(Terrain)) as Terrain).detailObjectDensity = 0;
				PlayerPrefs.SetInt ("grass", 0);
				PlayerPrefs.SetInt ("waving", 0);
			}
		}
			if (PlayerPrefs.GetInt("waypoints") == 0) {
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 5, Screen.width / 4, Screen.height / 10), "Waypoints OFF")) {
				PlayerPrefs.SetInt("waypoints", 1);
			}
		}
		if (1 == PlayerPrefs.GetInt("waypoints")) {
			if (GUI.Button (new Rect(Screen.width / 2 - (Screen.width / 8), gomby2 + Screen.height / 10 * 5, Screen.width / 4, Screen.height / 10), "Waypoints ON")) {
				PlayerPrefs.SetInt("waypoints", 0);
			}
		}
		// Help and BACK swap this screen for another. BACK sits at the left edge, a quarter of the
		// screen height above the bottom.
		if (GUI.Button (new Rect(Screen.width / 2 - Screen.width / 8, gomby2 + Screen.height / 10 * 6, Screen.width / 4, Screen.height / 10), "Help")) {
			helpscreen.SetActive(true);
			gameObject.SetActive(false);
		}
		if (GUI.Button (new Rect(0, Screen.height - (Screen.height / 8 * 2), Screen.width / 4, Screen.height / 8), "BACK")) {
			mainmenu.SetActive(true);
			gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Random.Range with ints excludes the upper bound, so every index of myMusic can be picked.
	/// myMusic needs at least one clip.
	/// </summary>
	public virtual void  playRandomMusic (){
		GameObject.Find("Camera").audio.clip = myMusic[Random.Range(0,myMusic.Length)];
		GameObject.Find("Camera").audio.Play();
	}
	

}
