/*
 * Runs the pre-race menu, drawn with immediate-mode GUI. Start restores saved settings from
 * PlayerPrefs (name, vehicle, race, colour, volume, music and grass flags) and picks a GUISkin by
 * screen width. OnGUI then draws the title, level and vehicle panels, each shown or hidden by the
 * bool flags. The arrow buttons step selectedrace and playernumber past entries whose unlock key
 * is below 1. Changing the vehicle schedules Trakiupdate, which swaps the preview vehicle at the
 * tagged start point, and level changes schedule Converttime to show that level's best times. RACE
 * spawns the chosen vehicle if none is tagged Player, then loads the scene whose build index is
 * selectedrace.
 */
using System;
using UnityEngine;

[System.Serializable]
public class flycambuttons : MonoBehaviour
{
	/// <summary>
	/// Start picks one of these skins by screen width and stores it in TrakiSkin, which OnGUI
	/// applies on every pass.
	/// </summary>
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;
	/// <summary>
	/// Minute, second and hundredth parts that Converttime splits out of bestlapido and bestraceido
	/// before formatting them.
	/// </summary>
	public float lapminutes;
	public float lapseconds;
	public float lapfraction;
	public float raceminutes;
	public float raceseconds;
	public float racefraction;
	/// <summary>
	/// Panel flags read by OnGUI; the Begin button sets cars, levels and buttonsdown to true and
	/// titlelogo to false.
	/// </summary>
	public bool carselector = false;
	public bool levels = false;
	public bool cars = false;
	public bool titlelogo = true;
	public bool buttonsdown = false;
	public bool musicbutton = true;
	public bool sfxbutton = true;
	public bool waypointsbutton = true;
	public bool maxenemies = true;
	public bool shadowmenubutton = true;
	public bool lowpolymenubutton = true;
	public bool extrasbutton = false;
	public bool tiltbutton = false;
	public bool bakedshadowsbutton = true;
	public AudioClip[] myMusic;
	public GameObject bestracegui;
	public GameObject bestlapgui;
	public GameObject credits;
	public GameObject optionsmenu;
	/// <summary>
	/// Best lap and race times in seconds, reloaded from PlayerPrefs for the shown level on every
	/// pass; the text fields keep their defaults until Converttime first runs.
	/// </summary>
	public float bestraceido = 0.0f;
	public float bestlapido = 0.0f;
	public string bestracetext = "10:00:00";
	public string bestlaptext = "10:00:00";
	public Transform startingpoint;
	/// <summary>
	/// Vehicle prefabs. OnGUI copies the one matching playernumber into choosed, which Trakiupdate
	/// and the RACE button instantiate.
	/// </summary>
	public GameObject Landini1;
	public GameObject Case;
	public GameObject Claas;
	public GameObject Fendt;
	public GameObject Johndeere;
	public GameObject Landini2;
	public GameObject Valtra;
	public GameObject Lamborghini;
	public GameObject Mtz;
	public GameObject choosed;
	/// <summary>
	/// Upper bounds for the 1-based indices: stepping past them wraps to 1, and stepping below 1
	/// wraps back to them after an int cast.
	/// </summary>
	public float maxnumberoflevels = 9;
	public float maxnumberofcar = 9;
	/// <summary>
	/// Preview textures shown through selectedracetext, one per selectedrace value; OPTIONS moves
	/// the current one into leveltemp and shows emptytexture instead.
	/// </summary>
	public Texture level11;
	public Texture level12;
	public Texture level21;
	public Texture level22;
	public Texture level31;
	public Texture level32;
	public Texture level41;
	public Texture level42;
	public Texture level51;
	public Texture level52;
	public Texture level61;
	public Texture level62;
	public Texture level71;
	public Texture level72;
	public Texture emptytexture;
	public Texture leveltemp;
	public Texture tilttexture;
	public GUITexture selectedracetext;
	public GUITexture title;
	public GUITexture tilthowto;
	public GUITexture extrasscreen;
	/// <summary>
	/// playernumber is the 1-based vehicle index, saved as "vehicle". selectedrace is the 1-based
	/// race index, saved as "raceselected" and passed to Application.LoadLevel as a scene build
	/// index.
	/// </summary>
	public int playernumber = 1;
	public int selectedrace = 1;
	public bool pimpsenabled = false;
	public bool options = false;
	public int pimpobjectnumber;
	public int pimpobjectnumberforclearing;
	public string m_player_name;
	public float inGameVolume = 1.0f;
	/// <summary>
	/// Index into textureoriginal on the Player object's new_traki_control, saved as
	/// "choosedcolor"; OnGUI shows labels for values 0 to 4.
	/// </summary>
	public int choosedcolor;
	/// <summary>
	/// Restores saved state before the first OnGUI pass; every key that has never been saved reads
	/// as 0 or an empty string.
	/// </summary>
	void Start ()
	{
		choosedcolor = PlayerPrefs.GetInt("choosedcolor");
		// Keeps the screen from dimming while the menu waits for input.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// A missing "volume" key reads as 0, so the listener starts silent until a volume has been
		// saved.
		inGameVolume = PlayerPrefs.GetFloat("volume");	
		AudioListener.volume = inGameVolume;
			m_player_name = PlayerPrefs.GetString("playersname");
			playernumber = PlayerPrefs.GetInt("vehicle");
			// Needs an object tagged startingpoz in the scene, because the chained .transform
			// reads the result of FindWithTag directly.
			startingpoint = GameObject.FindWithTag("startingpoz").transform;
			extrasscreen.guiTexture.active = false;
			tilthowto.guiTexture.active = false;

			selectedrace = PlayerPrefs.GetInt("raceselected");
			// The stored int is compared with 0.5, so any saved value of 1 or more starts a random
			// track.
			if(PlayerPrefs.GetInt("music") > 0.5f)
			playRandomMusic();
			// When "grass" is 0 or has never been saved, terrain details are turned off by zeroing
			// both their draw distance and their density.
			if(0.5>PlayerPrefs.GetInt("grass"))
			{
				Terrain.activeTerrain.detailObjectDistance = 0;
				Terrain.activeTerrain.detailObjectDensity = 0;
			}
		// The checks run from smallest to largest and each overwrites the last, so the largest
		// threshold passed wins. For example, a width of 1280 passes 610, 910 and 1100 but not
		// 1500, giving TrakiSkin1280; a width of 600 keeps TrakiSkin480.
		TrakiSkin = TrakiSkin480;
		if(Screen.width>610){//screen width corrected for borders if windowed
			TrakiSkin = TrakiSkin800;
		}
		if(Screen.width>910){//screen width corrected for borders if windowe
			TrakiSkin = TrakiSkin1024;
		}

		if(Screen.width>1100){//screen width corrected for borders if windowe
			TrakiSkin = TrakiSkin1280;
		}
		if(Screen.width>1500){//screen width corrected for borders if windowe
			TrakiSkin = TrakiSkin1920;
		}
		if(Screen.width>2300){//screen width corrected for borders if windowe
			TrakiSkin = TrakiSkin2560;
		}
	}
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Redraws the menu on every GUI event, so the PlayerPrefs reads and Invoke calls in the panel
	/// blocks repeat on each pass while a panel is visible.
	/// </summary>
	void OnGUI()
	{
		// Layout for two panels, left and right of centre. At 1280x720, screenwidth1=64,
		// screenheight1=36 and width1=640-64-18=558; screenwidth2=640 and width2=640-36-18=586;
		// both heights are 720-144=576.
		int screenwidth1 = Screen.width / 20;
		int screenheight1 = Screen.height / 20;
		int width1 = ((Screen.width /2 )-(Screen.width / 20)) - (Screen.height / 20)/2;
		int height1 = Screen.height - (Screen.height /20)*4;
		int screenwidth2 = ((Screen.width /2 ));

		int screenheight2 = Screen.height / 20;
		int width2 = ((Screen.width /2 )-(Screen.height / 20)) - (Screen.height / 20)/2;
		int height2 = Screen.height - (Screen.height /20)*4;
		GUI.skin = TrakiSkin;
		// Title stage: a name field bound to m_player_name and a Begin button.
		if(titlelogo == true)
		{
			GUI.color = Color.yellow;
			m_player_name = GUI.TextField(new Rect((Screen.width / 2 - ((Screen.width/10)*2)) , Screen.height - (Screen.height /4), (Screen.width / 5)*2, Screen.height /10),m_player_name);
			
			GUI.color = Color.white;
			// Begin swaps the title for the selectors, lets the panel blocks below draw in this
			// same pass, and saves the typed name.
			if (GUI.Button(new Rect((Screen.width / 2 - ((Screen.width/10)*1)) , Screen.height - (Screen.height /10) - (Screen.height /40), (Screen.width / 5), Screen.height /10), "Begin"))
			{
				cars = true;
				levels = true;
				buttonsdown = true;
				title.guiTexture.active = false;
				titlelogo = false;
				PlayerPrefs.SetString("playersname", m_player_name);
			}
		}

		
		
		GUI.color = Color.white;
		
		// Level panel; it reactivates both best-time text objects on every pass, which overrides
		// the hiding done when options is set.
		if(levels == true)
		{
			GUI.color = Color.white;
			GUI.Box(new Rect(screenwidth1, screenheight1, width1, height1), "Select Level");
			bestlapgui.active = true;
			bestracegui.active = true;
			GUI.color = Color.white;
			
				// After the step forward, the checks run in ascending order and each adds one when
				// its level is locked, so a run of locked levels is crossed in one press. For
				// example, from 2 with level21 locked and level22 open: 3, then 4. An index that
				// ends above maxnumberoflevels wraps to 1 before being saved.
				if (GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) + (Screen.width / 4) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 16, Screen.height / 10), ">")){
					if(selectedrace < maxnumberoflevels) {
					selectedrace += 1;
					if(0.5f <= selectedrace && selectedrace < 1.5f && PlayerPrefs.GetInt("level11available") < 1) selectedrace += 1;
					if(1.5f <= selectedrace && selectedrace < 2.5f && PlayerPrefs.GetInt("level12available") < 1) selectedrace += 1;
					if(2.5f <= selectedrace && selectedrace < 3.5f && PlayerPrefs.GetInt("level21available") < 1) selectedrace += 1;
					if(3.5f <= selectedrace && selectedrace < 4.5f && PlayerPrefs.GetInt("level22available") < 1) selectedrace += 1;
					if(4.5f <= selectedrace && selectedrace < 5.5f && PlayerPrefs.GetInt("level31available") < 1) selectedrace += 1;
					if(5.5f <= selectedrace && selectedrace < 6.5f && PlayerPrefs.GetInt("level32available") < 1) selectedrace += 1;
					if(6.5f <= selectedrace && selectedrace < 7.5f && PlayerPrefs.GetInt("level41available") < 1) selectedrace += 1;
					if(7.5f <= selectedrace && selectedrace < 8.5f && PlayerPrefs.GetInt("level42available") < 1) selectedrace += 1;
					if(8.5f <= selectedrace && selectedrace < 9.5f && PlayerPrefs.GetInt("level51available") < 1) selectedrace += 1;
					if(9.5f <= selectedrace && selectedrace < 10.5f && PlayerPrefs.GetInt("level52available") < 1) selectedrace += 1;
					if(10.5f <= selectedrace && selectedrace < 11.5f && PlayerPrefs.GetInt("level61available") < 1) selectedrace += 1;
					if(11.5f <= selectedrace && selectedrace < 12.5f && PlayerPrefs.GetInt("level62available") < 1) selectedrace += 1;
					if(12.5f <= selectedrace && selectedrace < 13.5f && PlayerPrefs.GetInt("level71available") < 1) selectedrace += 1;
					if(13.5f <= selectedrace && selectedrace < 14.5f && PlayerPrefs.GetInt("level72available") < 1) selectedrace += 1;
					}
					if (selectedrace > maxnumberoflevels) selectedrace = 1;
					PlayerPrefs.SetInt("raceselected", selectedrace);
					
				
				}
			// Steps back by one, then runs the same checks in descending order to cross a run of
			// locked levels. Pressing at 1 changes nothing, because the guard needs a value above
			// 1.5. The wrap to maxnumberoflevels happens only when skipping drops the index to 0.
			if (GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) - (Screen.width / 16)  , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 16, Screen.height / 10), "<")){
				if(selectedrace > 1.5f) {
					selectedrace -= 1;

					if(13.5f <= selectedrace && selectedrace < 14.5f && PlayerPrefs.GetInt("level72available") < 1) selectedrace -= 1;
					if(12.5f <= selectedrace && selectedrace < 13.5f && PlayerPrefs.GetInt("level71available") < 1) selectedrace -= 1;
					if(11.5f <= selectedrace && selectedrace < 12.5f && PlayerPrefs.GetInt("level62available") < 1) selectedrace -= 1;
					if(10.5f <= selectedrace && selectedrace < 11.5f && PlayerPrefs.GetInt("level61available") < 1) selectedrace -= 1;
					if(9.5f <= selectedrace && selectedrace < 10.5f && PlayerPrefs.GetInt("level52available") < 1) selectedrace -= 1;
					if(8.5f <= selectedrace && selectedrace < 9.5f && PlayerPrefs.GetInt("level51available") < 1) selectedrace -= 1;
					if(7.5f <= selectedrace && selectedrace < 8.5f && PlayerPrefs.GetInt("level42available") < 1) selectedrace -= 1;
					if(6.5f <= selectedrace && selectedrace < 7.5f && PlayerPrefs.GetInt("level41available") < 1) selectedrace -= 1;
					if(5.5f <= selectedrace && selectedrace < 6.5f && PlayerPrefs.GetInt("level32available") < 1) selectedrace -= 1;
					if(4.5f <= selectedrace && selectedrace < 5.5f && PlayerPrefs.GetInt("level31available") < 1) selectedrace -= 1;
					if(3.5f <= selectedrace && selectedrace < 4.5f && PlayerPrefs.GetInt("level22available") < 1) selectedrace -= 1;
					if(2.5f <= selectedrace && selectedrace < 3.5f && PlayerPrefs.GetInt("level21available") < 1) selectedrace -= 1;
					if(1.5f <= selectedrace && selectedrace < 2.5f && PlayerPrefs.GetInt("level12available") < 1) selectedrace -= 1;
					if(0.5f <= selectedrace && selectedrace < 1.5f && PlayerPrefs.GetInt("level11available") < 1) selectedrace -= 1;
				}
				if(selectedrace < 1) selectedrace = (int)maxnumberoflevels;
					PlayerPrefs.SetInt("raceselected", selectedrace);
				
			}
		
			
			
			GUI.color = Color.white;
			// The half-open ranges around each integer let exactly one block match selectedrace.
			// The match sets the preview, loads that level's two stored times and schedules
			// Converttime with no delay instead of calling it directly.
			if(0.5f <= selectedrace && selectedrace < 1.5f)
			{
				selectedracetext.texture = level11;
				bestlapido= PlayerPrefs.GetFloat("level11highscorekorido");
				bestraceido= PlayerPrefs.GetFloat("level11highscoreosszido");
				Invoke("Converttime",0.0f);
				// The centre button shows the position and name, such as "1/9" followed by the
				// level name; clicking it reassigns the same preview.
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Sunflower")) selectedracetext.texture = level11;
			}
			if(1.5f <= selectedrace && selectedrace < 2.5f)
			{
				selectedracetext.texture = level12;
				bestlapido = PlayerPrefs.GetFloat("level12highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level12highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Storm")) selectedracetext.texture = level12;
			}
			if(2.5f <= selectedrace && selectedrace < 3.5f)
			{
				selectedracetext.texture = level21;
				bestlapido= PlayerPrefs.GetFloat("level21highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level21highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Sand")) selectedracetext.texture = level21;
			}
			if(3.5f <= selectedrace && selectedrace < 4.5f)
			{
				selectedracetext.texture = level22;
				bestlapido = PlayerPrefs.GetFloat("level22highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level22highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Desert Wind")) selectedracetext.texture = level22;
			}
			if(4.5f <= selectedrace && selectedrace < 5.5f)
			{
				selectedracetext.texture = level31;
				bestlapido = PlayerPrefs.GetFloat("level31highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level31highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Mountain")) selectedracetext.texture = level31;
			}
			if(5.5f <= selectedrace && selectedrace < 6.5f)
			{
				selectedracetext.texture = level32;
				bestlapido = PlayerPrefs.GetFloat("level32highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level32highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Darkness")) selectedracetext.texture = level32;
			}
			if(6.5f <= selectedrace && selectedrace < 7.5f)
			{
				selectedracetext.texture = level41;
				bestlapido = PlayerPrefs.GetFloat("level41highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level41highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Cold River")) selectedracetext.texture = level41;
			}
			if(7.5f <= selectedrace && selectedrace < 8.5f)
			{
				selectedracetext.texture = level42;
				bestlapido = PlayerPrefs.GetFloat("level42highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level42highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Aurora")) selectedracetext.texture = level42;
			}
			if(8.5f <= selectedrace && selectedrace < 9.5f)
			{
				selectedracetext.texture = level51;
				bestlapido = PlayerPrefs.GetFloat("level51highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level51highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Quake")) selectedracetext.texture = level51;
			}
			if(9.5f <= selectedrace && selectedrace < 10.5f)
			{
				selectedracetext.texture = level52;
				bestlapido = PlayerPrefs.GetFloat("level52highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level52highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Agony")) selectedracetext.texture = level52;
			}
			if(10.5f <= selectedrace && selectedrace < 11.5f)
			{
				selectedracetext.texture = level61;
				bestlapido = PlayerPrefs.GetFloat("level61highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level61highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Classic")) selectedracetext.texture = level61;
			}
			if(11.5f <= selectedrace && selectedrace < 12.5f)
			{
				selectedracetext.texture = level62;
				bestlapido = PlayerPrefs.GetFloat("level62highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level62highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Flares")) selectedracetext.texture = level62;
			}
			if(12.5f <= selectedrace && selectedrace < 13.5f)
			{
				selectedracetext.texture = level71;
				bestlapido = PlayerPrefs.GetFloat("level71highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level71highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Construction18")) selectedracetext.texture = level71;
			}
			if(13.5f <= selectedrace && selectedrace < 14.5f)
			{
				selectedracetext.texture = level72;
				bestlapido = PlayerPrefs.GetFloat("level72highscorekorido");
				bestraceido = PlayerPrefs.GetFloat("level72highscoreosszido");
				Invoke("Converttime",0.0f);
				if(GUI.Button(new Rect((screenwidth1) + ((width1 / 2) - (Screen.width / 8)) , screenheight1 + (screenheight1 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), selectedrace+"/"+maxnumberoflevels+" Destruction")) selectedracetext.texture = level72;
			}
		}
		
		
		// Vehicle panel. The OPTIONS, QUIT and RACE buttons further down are nested inside it, so
		// they are drawn only while cars is true.
		if(cars == true)
		{
			GUI.Box(new Rect(screenwidth2, screenheight2, width2, height2), "Select Tractor");
			GUI.color = Color.white;
			// Uses the same forward skip over the "_selectable" keys as the level arrows, with a
			// wrap to 1. Trakiupdate is scheduled rather than called, so it runs after this pass,
			// once the blocks below have set choosed for the new index.
			if (GUI.Button(new Rect((screenwidth2) + ((width2 / 2) + (Screen.width / 8 - Screen.width / 8)) + (Screen.width / 4) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 16, Screen.height / 10), ">")){
				if(playernumber < maxnumberofcar) {
					playernumber += 1;
					if(0.5f <= playernumber && playernumber < 1.5f && PlayerPrefs.GetInt("landini_selectable") < 1) playernumber += 1;
					if(1.5f <= playernumber && playernumber < 2.5f && PlayerPrefs.GetInt("case_selectable") < 1) playernumber += 1;
					if(2.5f <= playernumber && playernumber < 3.5f && PlayerPrefs.GetInt("claas_selectable") < 1) playernumber += 1;
					if(3.5f <= playernumber && playernumber < 4.5f && PlayerPrefs.GetInt("fendt_selectable") < 1) playernumber += 1;
					if(4.5f <= playernumber && playernumber < 5.5f && PlayerPrefs.GetInt("johndeere_selectable") < 1) playernumber += 1;
					if(5.5f <= playernumber && playernumber < 6.5f && PlayerPrefs.GetInt("landini2_selectable") < 1) playernumber += 1;
					if(6.5f <= playernumber && playernumber < 7.5f && PlayerPrefs.GetInt("valtra_selectable") < 1) playernumber += 1;
					if(7.5f <= playernumber && playernumber < 8.5f && PlayerPrefs.GetInt("lamborghini_selectable") < 1) playernumber += 1;
					if(8.5f <= playernumber && playernumber < 9.5f && PlayerPrefs.GetInt("mtz_selectable") < 1) playernumber += 1;
					}
					if (playernumber > maxnumberofcar) playernumber = 1;
					Invoke("Trakiupdate",0.0f);
				
			}
			
			// Steps back, then skips locked vehicles for indices 8 down to 2. Index 1 has no check
			// here, and pressing at 1 leaves the index unchanged.
			if (GUI.Button(new Rect((screenwidth2) + ((width2 / 2) + (Screen.width / 8 - Screen.width / 8)) - (Screen.width / 16)  , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 16, Screen.height / 10), "<")){
				if(playernumber > 1.5f) {

					playernumber -= 1;
					if(7.5f <= playernumber && playernumber < 8.5f && PlayerPrefs.GetInt("lamborghini_selectable") < 1) playernumber -= 1;
					if(6.5f <= playernumber && playernumber < 7.5f && PlayerPrefs.GetInt("valtra_selectable") < 1) playernumber -= 1;
					if(5.5f <= playernumber && playernumber < 6.5f && PlayerPrefs.GetInt("landini2_selectable") < 1) playernumber -= 1;
					if(4.5f <= playernumber && playernumber < 5.5f && PlayerPrefs.GetInt("johndeere_selectable") < 1) playernumber -= 1;
					if(3.5f <= playernumber && playernumber < 4.5f && PlayerPrefs.GetInt("fendt_selectable") < 1) playernumber -= 1;
					if(2.5f <= playernumber && playernumber < 3.5f && PlayerPrefs.GetInt("claas_selectable") < 1) playernumber -= 1;
					if(1.5f <= playernumber && playernumber < 2.5f && PlayerPrefs.GetInt("case_selectable") < 1) playernumber -= 1;

					
				}
				if(playernumber < 1) playernumber = (int)maxnumberofcar;
				Invoke("Trakiupdate",0.0f);
				
			}
			
			GUI.color = Color.white;
			// Each block needs both its index range and its unlock flag. If the current index is
			// locked, no block matches and choosed keeps the previous prefab.
			if(0.5f <= playernumber && playernumber < 1.5f && PlayerPrefs.GetInt("landini_selectable") > 0.5f)
			{
				choosed = Landini1;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Landini")) Invoke("Trakiupdate",0.0f);
				
			}
			if(1.5f <= playernumber && playernumber < 2.5f && PlayerPrefs.GetInt("case_selectable") > 0.5f)
			{
				choosed = Case;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Slipstream"))  Invoke("Trakiupdate",0.0f);

			}
			if(2.5f <= playernumber && playernumber < 3.5f && PlayerPrefs.GetInt("claas_selectable") > 0.5f)
			{
				choosed = Claas;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Spider")) Invoke("Trakiupdate",0.0f);
				
			}
			if(3.5f <= playernumber && playernumber < 4.5f && PlayerPrefs.GetInt("fendt_selectable") > 0.5f)
			{
				choosed = Fendt;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Bunny"))  Invoke("Trakiupdate",0.0f);
			}
			if(4.5f <= playernumber && playernumber < 5.5f && PlayerPrefs.GetInt("johndeere_selectable") > 0.5f)
			{
				choosed = Johndeere;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Locust"))  Invoke("Trakiupdate",0.0f);
			}
			if(5.5f <= playernumber && playernumber < 6.5f && PlayerPrefs.GetInt("landini2_selectable") > 0.5f)
			{
				choosed = Landini2;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Beetle"))  Invoke("Trakiupdate",0.0f);
			}
			if(6.5f <= playernumber && playernumber < 7.5f && PlayerPrefs.GetInt("valtra_selectable") > 0.5f)
			{
				choosed = Valtra;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Rocket"))  Invoke("Trakiupdate",0.0f);
			}
			if(7.5f <= playernumber && playernumber < 8.5f && PlayerPrefs.GetInt("lamborghini_selectable") > 0.5f)
			{
				choosed = Lamborghini;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Tin-Coffin")) Invoke("Trakiupdate",0.0f);
			}
			if(8.5f <= playernumber && playernumber < 9.5f && PlayerPrefs.GetInt("mtz_selectable") > 0.5f)
			{
				choosed = Mtz;
				if(GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)) , screenheight2 + (screenheight2 + (Screen.height /40)), Screen.width / 4, Screen.height / 10), "Mole"))  Invoke("Trakiupdate",0.0f);
			}
			
			// The left colour arrow stops at 0. It retextures the object tagged Player with the
			// matching entry of its textureoriginal array and saves the index, so a Player-tagged
			// object must exist.
			if (GUI.Button(new Rect((screenwidth2) + ((width2 / 2) + (Screen.width / 8 - Screen.width / 8)) - (Screen.width / 16),Screen.height/4, Screen.width / 16, Screen.height / 10), "<")){
				if (choosedcolor > 0) {
				choosedcolor -= 1;
				GameObject.FindWithTag("Player").renderer.material.mainTexture = GameObject.FindWithTag("Player").GetComponent<new_traki_control>().textureoriginal[choosedcolor];
				PlayerPrefs.SetInt("choosedcolor", choosedcolor);
				}
			}

			// Upper bound is textureoriginal.Length - 1; with five textures, the index stops at 4.
			if (GUI.Button(new Rect((screenwidth2) + ((width2 / 2) + (Screen.width / 8 - Screen.width / 8)) + (Screen.width / 4) , Screen.height/4, Screen.width / 16, Screen.height / 10), ">")){
				if (choosedcolor < (((new_traki_control)GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal.Length)-1) {
				choosedcolor += 1;
				GameObject.FindWithTag("Player").renderer.material.mainTexture = GameObject.FindWithTag("Player").GetComponent<new_traki_control>().textureoriginal[choosedcolor];
				PlayerPrefs.SetInt("choosedcolor", choosedcolor);
				}
				}
				
			// Buttons used only as labels, since their click result is ignored; an index outside 0
			// to 4 shows no label.
			if(choosedcolor == 0) GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)), Screen.height/4, Screen.width / 4, Screen.height / 10), "Blue");
			if(choosedcolor == 1) GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)), Screen.height/4, Screen.width / 4, Screen.height / 10), "Green");
			if(choosedcolor == 2) GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)), Screen.height/4, Screen.width / 4, Screen.height / 10), "Grey");
			if(choosedcolor == 3) GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)), Screen.height/4, Screen.width / 4, Screen.height / 10), "Red");
			if(choosedcolor == 4) GUI.Button(new Rect((screenwidth2) + ((width2 / 2) - (Screen.width / 8)), Screen.height/4, Screen.width / 4, Screen.height / 10), "Yellow");
			
						// When options is true, the credits object is shown and both best-time
						// text objects are hidden.
						if(options == true){
							credits.active = true;
							bestlapgui.active = false;
							bestracegui.active = false;
						}
			
			GUI.color = Color.white;
		
			

			// OPTIONS hides both selectors and shows the options menu object, keeping the preview
			// texture in leveltemp so it can be put back later.
			if(options == false){
			if(titlelogo == false){
				if (GUI.Button(new Rect((Screen.width / 2 - ((Screen.width/10))) , Screen.height - (Screen.height /10) - (Screen.height /40), Screen.width / 5, Screen.height /10), "OPTIONS"))
				{
					cars = false;
					levels = false;
					optionsmenu.SetActive(true);
					extrasbutton = false;
					leveltemp = selectedracetext.texture;
					selectedracetext.texture = emptytexture;
					
				}
			}
			
			}
			
			
			
			
			if(buttonsdown == true)
			{
				
				
				
				
				
				// QUIT removes this component, which stops OnGUI from drawing the menu, then asks
				// the application to close.
				if (GUI.Button(new Rect((Screen.height /20), Screen.height-(Screen.height /10)- (Screen.height /40), Screen.width / 5, Screen.height /10), "QUIT"))
				{
					Destroy(this);
					Application.Quit();
				}
				// RACE instantiates choosed only when no object is tagged Player, restores normal
				// time scale, removes this component and loads the scene whose build index is
				// selectedrace.
				if (GUI.Button(new Rect((Screen.width - (Screen.width /5)- (Screen.height /20)), Screen.height - (Screen.height /10) - (Screen.height /40), Screen.width / 5, Screen.height /10), "RACE"))
				{
					if(!GameObject.FindWithTag("Player")) Instantiate(choosed, startingpoint.transform.position, startingpoint.transform.rotation);
					
					Time.timeScale = 1;

					

					
					Destroy(this);
					Application.LoadLevel(selectedrace);
					
							}
	
}
		}
}

/// <summary>
/// Replaces the preview: it destroys the object tagged Player, spawns choosed at the start point's
/// position and rotation, and saves playernumber as "vehicle". Destroy is deferred to the end of
/// the frame, so the old and new objects exist together briefly.
/// </summary>
public void  Trakiupdate (){
	DestroyObject(GameObject.FindWithTag("Player"));
	Instantiate(choosed, startingpoint.transform.position, startingpoint.transform.rotation);
	PlayerPrefs.SetInt("vehicle", playernumber);
	}
	
		public void Converttime (){
			// Splits the seconds into minutes, seconds and hundredths. For example, 83.456 gives
			// floor(1.39)=1, floor(23.456)=23 and floor(8345.6 % 100)=45, which formats as
			// "01:23:45"; a stored 0 gives "00:00:00".
			lapminutes = Mathf.Floor(bestlapido / 60);
    		lapseconds = Mathf.Floor(bestlapido % 60);
			lapfraction = Mathf.Floor((bestlapido * 100) % 100);
			raceminutes = Mathf.Floor(bestraceido / 60);
    		raceseconds = Mathf.Floor(bestraceido % 60);
			racefraction = Mathf.Floor((bestraceido * 100) % 100);
			
			bestlaptext = string.Format("{0:00}:{1:00}:{2:00}", lapminutes, lapseconds, lapfraction);
			bestracetext = string.Format("{0:00}:{1:00}:{2:00}", raceminutes, raceseconds, racefraction);
// Rich-text color tags make the time show in orange after the fixed label.
bestracegui.guiText.text = "Best Race Time: "+"<color=orange>"+bestracetext+"</color>";
bestlapgui.guiText.text = "Best Lap Time: "+"<color=orange>"+bestlaptext+"</color>";
}
void playRandomMusic () {
		
		// The int overload of Random.Range excludes its maximum, so the index runs from 0 to
		// Length-1; the clip plays on this object's AudioSource.
		audio.clip = myMusic[UnityEngine.Random.Range(0, myMusic.Length)];
		audio.Play();
	
	}
}
