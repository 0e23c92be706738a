/*
 * Runs the vehicle-picking screen. Start loads the saved vehicle index and paint index from
 * PlayerPrefs, and OnGUI then offers arrows to browse vehicles and colours plus RACE and BACK
 * buttons. Every vehicle change goes through Trakiupdate, which replaces the object tagged
 * "Player" with a fresh instance and refreshes the stat texts. The choice is left in PlayerPrefs
 * keys such as "vehicle" and "choosedcolor". The screen hands over control by activating another
 * GameObject and deactivating itself.
 */
using UnityEngine;

[System.Serializable]
public class selectcar : MonoBehaviour {
	
	
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;
	
	
	/// <summary>
	/// Start overwrites this with the transform of the object tagged "startingpoz", so any
	/// Inspector value is replaced; tractors spawn at its position and rotation.
	/// </summary>
	public Transform startingpoint;
	
	/// <summary>
	/// These parallel arrays are all read at the same index, so each needs an entry for every
	/// vehicle index.
	/// </summary>
	public GameObject[] vehicles;
	public string[] vehiclenames;
	public string[] vehicledesc;
	public string[] vehiclespeed;
	public string[] vehicleaccelerate;
	public string[] vehicleweight; 
	public GameObject vehiclesnamegui; 
	public GameObject vehicledescgui;
	public GameObject vehiclespeedgui;
	public GameObject vehicleaccelerategui;
	public GameObject vehicleweightgui;
	public GameObject biglock;
	public Texture biglocktexture;
	private GameObject choosed;
	private int playernumber = 1;
	/// <summary>
	/// Paint index, saved under "choosedcolor"; the OnGUI arrows keep it between 0 and 4 and within
	/// textureoriginal.
	/// </summary>
	private int choosedcolor;
	public GameObject selectlevel;
	public GameObject racelauncher;
	public GameObject mainmenu;
	public GameObject help;
	public GameObject pimps;
	/// <summary>
	/// One-shot flag: the next Update launches a harvest race and clears it.
	/// </summary>
	public bool instantharvest;
	private string levelnametemp;
	
	
	public virtual void Start () {
		
		choosedcolor = PlayerPrefs.GetInt("choosedcolor");
	
		playernumber =PlayerPrefs.GetInt("playerselectedvehicle");
		startingpoint = GameObject.FindWithTag("startingpoz").transform;
		
				
		TrakiSkin = TrakiSkin480;
		if (Screen.width>610) TrakiSkin = TrakiSkin800;
		if (Screen.width>910) TrakiSkin = TrakiSkin1024;
		if (Screen.width>1100) TrakiSkin = TrakiSkin1280;
		if (Screen.width>1500) TrakiSkin = TrakiSkin1920;
		if (Screen.width>2300) TrakiSkin = TrakiSkin2560;
		
		Trakiupdate();
	}
	
	
	public virtual void Update () {
		// UpdateSelected respawns the vehicle saved under "vehicle", so a locked tractor being
		// browsed is swapped for the last unlocked one before leaving.
		if (Input.GetKeyDown (KeyCode.Escape))  {
			mainmenu.SetActive(true);
			UpdateSelected();
			gameObject.SetActive(false);	
		}
			
		
		if ( instantharvest ) {
			
			Time.timeScale = 1;
			
			PlayerPrefs.SetInt("racemode",2);
			PlayerPrefs.SetString("racename","harvest");
			PlayerPrefs.SetInt("cleareallpimp",1);
			racelauncher.SetActive(true);
			// The flag is cleared before deactivating, so re-enabling this screen does not launch
			// again.
			instantharvest=false;
			gameObject.SetActive(false);	
			}
	}
	
	
	public virtual void OnGUI () {
		// Layout uses integer division. At 1280x720 the left box sits at 64,36 with size 558x576,
		// and the right box at 640,36 with size 586x576.
		int BoxX = Screen.width/20;
		int BoxY = Screen.height/20;
		int BoxW = Screen.width/2 - Screen.width/20 - Screen.height/20/2;
		int BoxH = Screen.height-Screen.height/20*4;
		int  adbox2 = Screen.width/2;
		int  adbox2b = Screen.height/20;
		int  adbox2w = Screen.width/2 - Screen.height/20 - Screen.height/20/2;
		int  adbox2h = Screen.height-Screen.height/20*4;
		
		
		GUI.skin = TrakiSkin;
		
		// You may want to increase the width of the box if your text uses more lines.
		GUI.color = Color.white;
		GUI.Box(new Rect(BoxX, BoxY, BoxW, BoxH),"");
		GUI.Box(new Rect(adbox2, adbox2b, adbox2w, adbox2h),"");

		
			
		GUI.contentColor = Color.green;
			
		
		// Its click result is ignored, so this button only serves as a heading.
		GUI.Button(new Rect(Screen.width/2-Screen.width/8,Screen.height/64,Screen.width/4,Screen.height/8), "SELECT TRACTOR");
		GUI.contentColor = Color.white;
		
		GUI.color = Color.white;
		
		// Each arrow is drawn only when the step stays within 0 to vehicles.Length-1, and a press
		// rebuilds the shown tractor through Trakiupdate.
		if (playernumber < vehicles.Length-1) {
		if (GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8+Screen.width/4,BoxY+BoxY+Screen.height/16+Screen.height/16,Screen.width/15,Screen.height/9),">")){
			playernumber=playernumber+1; Trakiupdate ();
		}}
		if (playernumber > 0) {
		if (GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8-Screen.width/16,BoxY+BoxY+Screen.height/16+Screen.height/16,Screen.width/15,Screen.height/9),"<")){
			playernumber=playernumber-1; Trakiupdate ();
		}}
		
		
		GUI.color = Color.white;
		
		// Unlock state comes from a per-index key, for example "vehicle2unlocked" for index 2. A
		// value of 1 saves the index on every GUI pass, 0 shows the lock, and any other value
		// draws neither branch.
		if (PlayerPrefs.GetInt("vehicle" + playernumber + "unlocked") == 1) {
			vehiclesnamegui.guiText.text = "<color=white>" + string.Empty + "</color>" + "<color=yellow>" + vehiclenames[playernumber] + "</color>";
			((GUITexture)biglock.GetComponent(typeof(GUITexture))).texture = null;
			GUI.contentColor = Color.white;
			PlayerPrefs.SetInt("playerselectedvehicle", playernumber);
			PlayerPrefs.SetInt("vehicle", playernumber);
			if (GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8,BoxY+BoxY+Screen.height/16+Screen.height/16,Screen.width/4,Screen.height/10), "Selected")) {
			}
			GUI.contentColor = Color.white;
		}
		
		// A locked tractor is never written to "vehicle", so that key keeps the last unlocked
		// index; UnLock swaps this screen for the help object.
		if (PlayerPrefs.GetInt("vehicle" + playernumber + "unlocked") == 0) {
			vehiclesnamegui.guiText.text = "<color=white>" + "Name: " + "</color>" + "<color=red>" + vehiclenames[playernumber] + "</color>";
			((GUITexture)biglock.GetComponent(typeof(GUITexture))).texture = biglocktexture;
			GUI.contentColor = Color.red;
			if (GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8,BoxY+BoxY+Screen.height/16+Screen.height/16,Screen.width/4,Screen.height/10), "UnLock")) {
				help.SetActive(true);
				gameObject.SetActive(false);
			}
			GUI.contentColor = Color.white;
		}
		
		
		
		// choosedcolor is an int, so > 0.5f means at least 1 and < 3.5f means at most 3. Since
		// Button runs before the && test, an arrow is drawn even when its press has no effect.
		if (choosedcolor > 0.5f) {
		if (GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8-Screen.width/16,Screen.height/4+Screen.height/16,Screen.width/15,Screen.height/9),"<")&&choosedcolor > 0){
			
			choosedcolor = choosedcolor-1; 
			
			// The texture is taken from textureoriginal on the spawned tractor's new_traki_control
			// and set on its renderer material, then the index is saved.
			GameObject.FindWithTag("Player").renderer.material.mainTexture = ((new_traki_control)GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal[choosedcolor];			
			PlayerPrefs.SetInt("choosedcolor", choosedcolor);
		}
		}
		if (choosedcolor < 3.5f) {
		if (GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8+Screen.width/4,Screen.height/4+Screen.height/16,Screen.width/15,Screen.height/9),">")&&choosedcolor < ((new_traki_control)GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal.Length-1){
			
			choosedcolor = choosedcolor+1;
			
			GameObject.FindWithTag("Player").renderer.material.mainTexture = ((new_traki_control)GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal[choosedcolor];			
			PlayerPrefs.SetInt("choosedcolor", choosedcolor);
		
		}
		}
		// The colour name is a button whose result is ignored; an index outside 0 to 4 shows no
		// name.
		if (choosedcolor == 0) GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8,Screen.height/4+Screen.height/16,Screen.width/4,Screen.height/10),"Blue");
		if (choosedcolor == 1) GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8,Screen.height/4+Screen.height/16,Screen.width/4,Screen.height/10),"Green");
		if (choosedcolor == 2) GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8,Screen.height/4+Screen.height/16,Screen.width/4,Screen.height/10),"Grey");
		if (choosedcolor == 3) GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8,Screen.height/4+Screen.height/16,Screen.width/4,Screen.height/10),"Red");
		if (choosedcolor == 4) GUI.Button(new Rect(BoxX+BoxW/2-Screen.width/8,Screen.height/4+Screen.height/16,Screen.width/4,Screen.height/10),"Yellow");
		
		
		// RACE restores normal time scale and sets "cleareallpimp" before handing over to
		// racelauncher.
		if (GUI.Button(new Rect(Screen.width/2+Screen.width/4,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8),"RACE")){
				Time.timeScale = 1;

				PlayerPrefs.SetInt("cleareallpimp",1);
				racelauncher.SetActive(true);
				
				gameObject.SetActive(false);
			}
		
		// In racemode 2, BACK leads to the main menu. Otherwise it returns to level selection,
		// sends "Vissza" to pimps and sets selectthis on the object named by the saved race
		// number, for example "3".
		if (PlayerPrefs.GetInt("racemode") == 2) {
		
		if (GUI.Button(new Rect(0,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8),"BACK")) {
				mainmenu.SetActive(true);
				UpdateSelected();
				gameObject.SetActive(false);
				
			}
		} else {
			if (GUI.Button(new Rect(0,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8),"BACK")) {
				selectlevel.SetActive(true);
				UpdateSelected();
				pimps.SendMessage("Vissza");
				levelnametemp = PlayerPrefs.GetInt("raceselected").ToString();
				((levelseelctbuttons)GameObject.Find(levelnametemp).GetComponent(typeof(levelseelctbuttons))).selectthis = true;
				gameObject.SetActive(false);
			}		
		
		}
	}
	/// <summary>
	/// Destroy only takes effect at the end of the frame, so for the rest of this frame the old and
	/// new tractors both exist.
	/// </summary>
	public virtual void Trakiupdate () {
		
		Destroy(GameObject.FindWithTag("Player"));
		Instantiate(vehicles[playernumber],startingpoint.transform.position, startingpoint.transform.rotation);
		
		vehicledescgui.guiText.text = vehicledesc[playernumber];
		
		vehiclespeedgui.guiText.text = "Top Speed: " + "<color=orange>" + vehiclespeed[playernumber] + " mph" + "</color>";
		vehicleaccelerategui.guiText.text = "Accelerate: " + "<color=orange>" + vehicleaccelerate[playernumber] + " m/s" + "</color>";
		vehicleweightgui.guiText.text = "Weight: " + "<color=orange>" + vehicleweight[playernumber] + " lb" + "</color>";
		
		
	}

	/// <summary>
	/// Same rebuild as Trakiupdate, but it is driven by the saved "vehicle" key rather than
	/// playernumber.
	/// </summary>
	public virtual void UpdateSelected () {
		
		Destroy(GameObject.FindWithTag("Player"));
		Instantiate(vehicles[PlayerPrefs.GetInt("vehicle")],startingpoint.transform.position, startingpoint.transform.rotation);
		vehicledescgui.guiText.text = vehicledesc[PlayerPrefs.GetInt("vehicle")];
		
		vehiclespeedgui.guiText.text = "Top Speed: " + "<color=orange>" + vehiclespeed[PlayerPrefs.GetInt("vehicle")] + " mph" + "</color>";
		vehicleaccelerategui.guiText.text = "Accelerate: " + "<color=orange>" + vehicleaccelerate[PlayerPrefs.GetInt("vehicle")] + " m/s" + "</color>";
		vehicleweightgui.guiText.text = "Weight: " + "<color=orange>" + vehicleweight[PlayerPrefs.GetInt("vehicle")] + " lb" + "</color>";
		
		
	}
	/// <summary>
	/// Integer Random.Range excludes its maximum, so any index from 0 to vehicles.Length-1 can be
	/// drawn; no unlocked key is read before saving and launching.
	/// </summary>
	public virtual void Randomcar () {
		
		playernumber = Random.Range(0,vehicles.Length);
		PlayerPrefs.SetInt("vehicle", playernumber);
		
		racelauncher.SetActive(true);
				
		gameObject.SetActive(false);
		
		
	}

	public virtual void Main () {
	}
	
}
