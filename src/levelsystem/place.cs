/*
 * Shows the player's finishing place and a Restart/Next menu at the end of a race. Once
 * placenumber is above zero, Update shows the matching place image and the "out of" count. About a
 * second later it hides the race HUD, sets every opponent's atlagspeed to zero and turns the menu
 * on. Restart reloads the current scene. Next, in racemode 1, writes the settings of the following
 * race from parallel arrays into PlayerPrefs, unlocks that race if needed, then switches to the
 * loading screen.
 */
using System.Text;
using UnityEngine;
    public class place : MonoBehaviour {
             public GUISkin TrakiSkin480;
             public GUISkin TrakiSkin800;
             public GUISkin TrakiSkin1024;
             public GUISkin TrakiSkin1280;
             public GUISkin TrakiSkin1920;
             public GUISkin TrakiSkin2560;
             public GUISkin TrakiSkin;
             public int placenumber;
             public Texture[] places;
             public GameObject flag;
             bool menuvisible;
             float ido;
             public int numberofthisrace;
             public int racemode;
             public string[] raceslist;
             public int[] difficulty;
             public int[] ellenfelekszama;
             public int[] racetype;
             string ezttoltsd;
             public string enemyname;
             public GameObject guitop;
             public GameObject guibottom;
             public GameObject guicontrols;
             public GameObject loadingscreen;
             public GameObject outof;
             public GameObject nextthing;
             public int ellenfelekaversenyben;

        public virtual void Start(){
            TrakiSkin = TrakiSkin480;
            if (Screen.width>610){TrakiSkin = TrakiSkin800;}
            if (Screen.width>910){TrakiSkin = TrakiSkin1024;}
            if (Screen.width>1100){TrakiSkin = TrakiSkin1280;}
            if (Screen.width>1500){TrakiSkin = TrakiSkin1920;}
            if (Screen.width>2300){TrakiSkin = TrakiSkin2560;}
            
            // "raceselected" is used below as an index into the race arrays, so the value read
            // here decides which race Next loads.
            numberofthisrace = PlayerPrefs.GetInt("raceselected");
            ellenfelekaversenyben = PlayerPrefs.GetInt("ellenfelekszama");
            racemode = PlayerPrefs.GetInt("racemode");
            }
        
        public virtual void Update(){
        if (!menuvisible)
        {
        // placenumber counts from 1, so first place shows places[0]. The total counts the
        // opponents plus the player, so 3 opponents read "out of 4".
        if(placenumber>0) {guiTexture.texture = places[placenumber-1]; flag.SetActive(true); outof.SetActive(true);
        outof.GetComponent<GUIText>().text="out of "+(ellenfelekaversenyben+1);
        // ido only grows once a place is known, so the menu appears about one second after the
        // finish is registered.
        ido+=Time.deltaTime;
        }
        if(ido>1)
        {
        guitop.SetActive(false); guibottom.SetActive(false);
        guicontrols.SetActive(false);
        // The HUD is hidden and the opponents are stopped only once, because menuvisible then
        // skips this whole block.
        Stopallcars();
        menuvisible = true;
        }
        }
        }
        
        public virtual void OnGUI(){
        GUI.skin = TrakiSkin;
        if (menuvisible)
        {
        
        if(GUI.Button(new Rect(Screen.width/2-Screen.width/4-Screen.width/8,Screen.height/2+Screen.height/8,Screen.width/4,Screen.height/8),"Restart"))
        {
        // The messages are sent only when the manager objects exist; without them the scene simply
        // reloads.
        if(GameObject.Find("AD_Manager")){  GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("Show");  }
        if(GameObject.Find("TR_Manager")){GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("InterstitialCalled","RaceFinish");}
        Application.LoadLevel(Application.loadedLevel);
        }
        
        if(GUI.Button(new Rect(Screen.width/2+Screen.width/8,Screen.height/2+Screen.height/8,Screen.width/4,Screen.height/8),"Next"))
        {
        if((racemode==0)&&(GameObject.Find("AD_Manager"))){GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("TapPPE4");}
        if(racemode==1)
        {
        // With 5 races and numberofthisrace at 2, the next race's settings come from index 2 of
        // raceslist, difficulty, ellenfelekszama and racetype. All four arrays must therefore be
        // at least as long as raceslist.
        if(numberofthisrace<raceslist.Length)   //next race in row
        {
        PlayerPrefs.SetString("racename",raceslist[numberofthisrace]);
        PlayerPrefs.SetInt("difficulty",difficulty[numberofthisrace]);
        PlayerPrefs.SetInt("ellenfelekszama",ellenfelekszama[numberofthisrace]);
        PlayerPrefs.SetInt("racetype",racetype[numberofthisrace]);
        
        
        // Only finishing the furthest unlocked race raises "raceunlocked", so replaying an earlier
        // race leaves it unchanged. Moving past races 1, 2 and 3 also sends a different message to
        // the ad manager for each.
        if(numberofthisrace==PlayerPrefs.GetInt("raceunlocked"))
        {
        PlayerPrefs.SetInt("raceunlocked",numberofthisrace+1);
        if((numberofthisrace==1)&&(GameObject.Find("AD_Manager"))){GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("TapPPE1");}
        if((numberofthisrace==2)&&(GameObject.Find("AD_Manager"))){GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("TapPPE2");}
        if((numberofthisrace==3)&&(GameObject.Find("AD_Manager"))){GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("TapPPE3");}
        }
        
        
        PlayerPrefs.SetInt("raceselected",numberofthisrace);
        ezttoltsd = PlayerPrefs.GetString("racename");
        }
        
        // After the last race there is no next one, so the final entry at index Length minus 1 is
        // loaded again. The branch above never changes numberofthisrace, so at most one of the two
        // branches runs.
        if(numberofthisrace==raceslist.Length)
        {
        
        PlayerPrefs.SetString("racename",raceslist[numberofthisrace-1]);
        PlayerPrefs.SetInt("difficulty",difficulty[numberofthisrace-1]);
        PlayerPrefs.SetInt("ellenfelekszama",ellenfelekszama[numberofthisrace-1]);
        PlayerPrefs.SetInt("racetype",racetype[numberofthisrace-1]);
        
        PlayerPrefs.SetInt("raceselected",numberofthisrace-1);
        ezttoltsd = PlayerPrefs.GetString("racename");
        
        }        
        }
        // Runs on every press of Next, whatever the racemode, even when neither branch above
        // matched.
        Next();
        }
        
        }
        }
        
        /// <summary>
        /// "racename" is copied to "racenametemp" before it is replaced with "selectingscreen", so
        /// the race chosen above travels in the temp key. This object then deactivates itself,
        /// which stops its own Update and OnGUI.
        /// </summary>
        public virtual void Next()
        {
        menuvisible = false;
        PlayerPrefs.SetString("racenametemp",PlayerPrefs.GetString("racename"));
        PlayerPrefs.SetString("racename","selectingscreen");
        loadingscreen.SetActive(true);
        nextthing.SetActive(true);
        gameObject.SetActive(false);
        
        }
        
        public virtual void Stopallcars()
        {
        // Opponents are found by name, from "ellenfel1" up to "ellenfel" plus the count, so 3
        // opponents stops ellenfel1, ellenfel2 and ellenfel3. Each must exist and carry an
        // enemi_traktors component.
        for(int i = 1; i < ellenfelekaversenyben+1; i++)
        {
        enemyname = ""+i;
        GameObject.Find("ellenfel"+i).GetComponent<enemi_traktors>().atlagspeed=0;
        }
        }
        public virtual void Main() {
        }
    }
