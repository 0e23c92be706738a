/*
 * Shows the level-selection screen. Start loads the saved race number, treating 0 as 1, and sets
 * selectthis on the level object of that name. OnGUI then rewrites the name, distance, type and
 * best-time texts on every pass and offers NEXT to the vehicle screen or BACK to the main menu.
 * Randomlevel and Harvest write race keys to PlayerPrefs and go straight to the vehicle screen.
 */
using UnityEngine;

[System.Serializable]
public class selectrace : MonoBehaviour {
	
	
	
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;
	
	
	
	private float raceminutes;
	private float raceseconds;
	private float racefraction;
	public GameObject bestracegui;
	public GameObject racenamegui;
	public GameObject distancegui;
	public GameObject racetypegui;
	public float bestraceido;
	string  bestracetext="10:00:00";
	
	public string[] racename;
	public string[] racetype;
	public string[] distances;
	public string[] scenenames;
	public GUITexture selectedracetext;
	/// <summary>
	/// 1-based race number: the text arrays are read at selectedrace-1, so race 3 uses index 2.
	/// </summary>
	public int selectedrace=1;
	public GameObject selectcar;
	public GameObject mainmenu;
	
	public virtual void Start () {
		
		selectedrace = PlayerPrefs.GetInt("raceselected");
		PlayerPrefs.SetString("racename",PlayerPrefs.GetString("racenametemp"));
		TrakiSkin = TrakiSkin480;
		if (Screen.width>610) TrakiSkin = TrakiSkin800;
		if (Screen.width>910) TrakiSkin = TrakiSkin1024;
		if (Screen.width>1100) TrakiSkin = TrakiSkin1280;
		if (Screen.width>1500) TrakiSkin = TrakiSkin1920;
		if (Screen.width>2300) TrakiSkin = TrakiSkin2560;
		
		
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run falls back to race 1 and
		// saves it.
		if (selectedrace == 0) {
			selectedrace = 1; PlayerPrefs.SetInt("raceselected",1);
		}
		((levelseelctbuttons)GameObject.Find(selectedrace.ToString()).GetComponent(typeof(levelseelctbuttons))).selectthis = true;
		
		
	}
	
	public virtual void Update () {
		
		if (Input.GetKeyDown (KeyCode.Escape))  {
			
			mainmenu.SetActive(true);
				
			gameObject.SetActive(false);	
		}
			
		
	}
	
	public virtual void OnGUI () {
		
		int BoxX = Screen.width/20;
		int BoxY = Screen.height/20;
		int BoxW = Screen.width/2 - Screen.width/20 - Screen.height/20/2;
		int BoxH = Screen.height-Screen.height/20*4;
		int  adbox2 = Screen.width/2;
		int  adbox2b = Screen.height/20;
		int  adbox2w = Screen.width/2 - Screen.height/20 - Screen.height/20/2;
		int  adbox2h = Screen.height-Screen.height/20*4;
		

		
		GUI.skin = TrakiSkin;
		
		
		//box
		GUI.color = Color.white;
		GUI.Box(new Rect(adbox2, adbox2b, adbox2w, adbox2h),"");
		
		
		
		GUI.contentColor = Color.green;
		GUI.Button(new Rect(Screen.width/2-Screen.width/8,Screen.height/64,Screen.width/4,Screen.height/8), "SELECT RACE");
		GUI.contentColor = Color.white;
		
		
		
		GUI.color = Color.white;
		
		
		// Invoke schedules Converttime by name instead of calling it, so the best-time text is
		// refreshed after this GUI pass.
		Invoke("Converttime",0f);
		
		racenamegui.guiText.text = "<color=red>" + selectedrace + ". - " + racename[selectedrace-1] + "</color>";
		distancegui.guiText.text = "Distance: " + "<color=orange>"+ distances[selectedrace-1] + "</color>";
		racetypegui.guiText.text = "Type: " + "<color=orange>"+ racetype[selectedrace-1] + "</color>";
		
		
		if (GUI.Button(new Rect(Screen.width/2+Screen.width/4,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8),"NEXT")){
			if (GameObject.Find("highlight")) Destroy(GameObject.Find("highlight"));
			
			selectcar.SetActive(true);
				
			gameObject.SetActive(false);
			
			
		}
		
		if (GUI.Button(new Rect(0,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8),"BACK")) {
			if (GameObject.Find("highlight")) Destroy(GameObject.Find("highlight"));
			PlayerPrefs.SetInt("racemode", 1);
			mainmenu.SetActive(true);
			mainmenu.SendMessage("Back");
			gameObject.SetActive(false);
		}
	
	
	}
	
	public virtual void Converttime () {
		
		
		// Reads a per-race best time in seconds, for example from "race3highscore". A value of
		// 125.5 gives 2 minutes, 5 seconds and fraction floor(12550 % 100) = 50, shown as
		// 02:05:50.
		bestraceido = PlayerPrefs.GetFloat("race" + selectedrace + "highscore");
	
		raceminutes = Mathf.Floor(bestraceido / 60);
		raceseconds = Mathf.Floor(bestraceido % 60);
		racefraction = Mathf.Floor((bestraceido * 100) % 100);
	 
		// A whole-minute value of exactly 6 shows dashes; the 00 format has no effect on string
		// arguments.
		if (raceminutes == 6) bestracetext = string.Format("{0:00}:{1:00}:{2:00}",  " - ",  " - " , " - ");
		else bestracetext = string.Format("{0:00}:{1:00}:{2:00}", raceminutes, raceseconds, racefraction);
		
		bestracegui.guiText.text = "Best Time: " + "<color=orange>"+ bestracetext + "</color>";
	}
	
	
	public virtual void Randomlevel () {
		
		// Integer Random.Range excludes its maximum: race 1 to 15, difficulty 1 to 34,
		// "ellenfelekszama" 3 to 8, and "racetype" 1 or 2.
		selectedrace = Random.Range(1,16);
		if (GameObject.Find("highlight")) Destroy(GameObject.Find("highlight"));
		
		 PlayerPrefs.SetInt("raceselected",selectedrace);
		 // scenenames is read at the race number itself, not at selectedrace-1 as the other arrays
		 // are.
		 PlayerPrefs.SetString("racename",scenenames[selectedrace]);
		 
		
		PlayerPrefs.SetInt("difficulty",Random.Range(1,35));
		PlayerPrefs.SetInt("ellenfelekszama",Random.Range(3,9));
		PlayerPrefs.SetInt("racetype",Random.Range(1,3));
		
		selectcar.SetActive(true);
		// Randomcar on the vehicle screen picks a vehicle, saves it and activates the race
		// launcher.
		selectcar.SendMessage("Randomcar");
		
		gameObject.SetActive(false);
		
		
	}
	
	
	public virtual void Harvest () {
		
		if (GameObject.Find("highlight")) Destroy(GameObject.Find("highlight"));
		
		// Only "racename" is saved here; "raceselected" keeps its old value.
		selectedrace = 0;
		 
		 PlayerPrefs.SetString("racename","harvest");
		 
		
		selectcar.SetActive(true);
		
		gameObject.SetActive(false);
		
	}

	public virtual void Main () {
	}
	
}
