using UnityEngine;

[System.Serializable]
public class ingamemenu : MonoBehaviour {

	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;
	
	public GameObject controlobject;
	public GameObject guiobject;
	public GameObject guibottomobject;
	
	public GameObject loadingscreen;
	
	public GameObject pausebutton;
	
	public GameObject resumehelper;

	public void Start (){
		// Each manager is optional and skipped when not found. The component is fetched by its
		// string name.
		if(GameObject.Find("AD_Manager")) GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("Show"); //sends the message show to the communicator script which is on the landing screen
		if(GameObject.Find("TR_Manager")) GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("InterstitialCalled", "IngameMenu");	
		// ez csak azert kell hogy ne alukodjon el a nkepernyo a jatek kozben ha hosszan nyoma nincs rajzolodik a kepernyo elemeire
		Screen.sleepTimeout = -1;
		
		// This uses the same width thresholds as the help screen, with the last passing check
		// winning.
		TrakiSkin = TrakiSkin480;
		if(Screen.width > 610) TrakiSkin = TrakiSkin800;
		if(Screen.width > 910) TrakiSkin = TrakiSkin1024;
		if(Screen.width > 1100) TrakiSkin = TrakiSkin1280;
		if(Screen.width > 1500) TrakiSkin = TrakiSkin1920;
		if(Screen.width > 2300) TrakiSkin = TrakiSkin2560;
	}

	public void Update (){
	
			if(Input.GetKeyDown(KeyCode.Escape)){
				
				// ez csak azert kell hogy ne alukodjon el a nkepernyo a jatek kozben ha hosszan nyoma nincs rajzolodik a kepernyo elemeire
				Screen.sleepTimeout = -1;
				
				// Escape resumes play directly. It restores normal time and re-enables the
				// gameplay objects before hiding the menu.
				Time.timeScale = 1;
				
				controlobject.SetActive(true);
				guiobject.SetActive(true);
				guibottomobject.SetActive(true);
				
				// This comes last because it disables the object running this script.
				gameObject.SetActive(false);
			}
		}
		

	//menukeszites
	public void OnGUI (){
		
		GUI.skin = TrakiSkin;
		
		if(GUI.Button( new Rect(Screen.width/2 - Screen.width/4 - Screen.width /8, Screen.height/2,  Screen.width /4,  Screen.height/8), "Restart")){
			// Time.timeScale carries over across scene loads, so it is reset before reloading.
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel);
		}
		
		//pause gomb
		if(GUI.Button( new Rect(Screen.width/2 - Screen.width/8, Screen.height/2,  Screen.width /4,  Screen.height/8), "Resume")){
			
			// Resume hands off to resumehelper and does not touch timeScale itself. The Start call
			// below sends the ad messages again and re-picks the skin.
			resumehelper.SetActive(true);
			
			gameObject.SetActive(false);
			Start();
		}
	
	
		// The HARVEST button is hidden while already in the harvest level.
		if(Application.loadedLevelName != "harvest"){
			if(GUI.Button( new Rect(Screen.width/2 - Screen.width/8, Screen.height/2 + Screen.height/8,  Screen.width /4,  Screen.height/8), "HARVEST")){
				
				//ilyenkor indul csak ujra a level, azert mert csak ez hivja meg megint a multiplayer-manager-t amihez tartoznak a pimp-ek,
				//igy megint csak singleplayerben lehet menteni - mint a tutorial! - 
				Time.timeScale = 1;
				// racemode - singleplayer vagy multiplayer - 1 multi,  - 0 singleplayer, 2 tutorial
				PlayerPrefs.SetInt("racemode", 2);
				// These prefs are written before the loading screen is turned on.
				PlayerPrefs.SetString("racename", "harvest");
				PlayerPrefs.SetInt("cleareallpimp", 1);
				// GameObject.Find only returns active objects, so once these are hidden, later
				// presses skip them.
				if(GameObject.Find("flycambuttons")) GameObject.Find("flycambuttons").SetActive(false);
				if(GameObject.Find("powerupbutton")) {
					GameObject.Find("powerupbutton").SetActive(false);
										
					// This assumes powerupname is active whenever powerupbutton is found.
					GameObject.Find("powerupname").SetActive(false);
				}
				//menure ugrik
				loadingscreen.SetActive(true);
				gameObject.SetActive(false);
			}
		}
		
		
		// Quit sets only racename. The racemode and cleareallpimp prefs are left as they were.
		if(GUI.Button( new Rect(Screen.width/2 + Screen.width/8, Screen.height/2,  Screen.width /4,  Screen.height/8), "Quit Race")){
			Time.timeScale = 1;
			PlayerPrefs.SetString("racename", "selectingscreen");
			if(GameObject.Find("flycambuttons")) GameObject.Find("flycambuttons").SetActive(false);
			if(GameObject.Find("powerupbutton")) {
				GameObject.Find("powerupbutton").SetActive(false);
										
				GameObject.Find("powerupname").SetActive(false);
			}
			loadingscreen.SetActive(true);
			gameObject.SetActive(false);
		}
		
	}
}
