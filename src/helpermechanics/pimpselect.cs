/*
 * Lets the player browse a list of named pimps on a selection screen and equip, remove or unlock
 * the one shown. The screen is drawn with IMGUI only when the "playwithpimps" preference is 1.
 * Choices are stored in PlayerPrefs and passed to the pimpcontrol component on the "pimpek" object
 * by setting its fields, never by calling its methods. While pimcamera is set, Update holds the
 * "center" object at a fixed angle with its selectcamrotator turned off for four seconds, and
 * every button handler restarts that timer.
 */
using UnityEngine;
    public class pimpselect : MonoBehaviour {
             public GUISkin TrakiSkin480;
             public GUISkin TrakiSkin800;
             public GUISkin TrakiSkin1024;
             public GUISkin TrakiSkin1280;
             public GUISkin TrakiSkin1920;
             public GUISkin TrakiSkin2560;
             public GUISkin TrakiSkin;
             public string[] pimnames;
             public GameObject pimname;
             public int pimnumber;
             public GameObject center;
             public bool pimcamera;
             public float pimtimer;
             public GameObject help;
             public GameObject carselector;

        /// <summary>
        /// Each later width test overrides the earlier one, so the largest threshold passed wins. A
        /// 1280-pixel-wide screen passes 610, 910 and 1100 but not 1500, so it gets TrakiSkin1280.
        /// Widths of 610 or less keep the 480 skin.
        /// </summary>
        public virtual void Start(){
            center= GameObject.Find("center");
            TrakiSkin = TrakiSkin480;
            if (Screen.width>610){TrakiSkin = TrakiSkin800;}
            if (Screen.width>910){TrakiSkin = TrakiSkin1024;}
            if (Screen.width>1100){TrakiSkin = TrakiSkin1280;}
            if (Screen.width>1500){TrakiSkin = TrakiSkin1920;}
            if (Screen.width>2300){TrakiSkin = TrakiSkin2560;}
            // With pimps turned off, the same requests as the Remove All button are issued at
            // start, so all pimps are cleared and the name label is blanked.
            if(PlayerPrefs.GetInt("playwithpimps")==0)
            {
            GameObject.Find("pimpek").GetComponent<pimpcontrol>().mindenttorol=true;
            pimname.guiText.text=string.Empty;
            PlayerPrefs.SetInt("pimpswitchtemp",0);
            PlayerPrefs.SetInt("cleareallpimp",1);
            }
            }
        
        public virtual void Update(){
            // The reset is checked before the timer grows, so the forced view lasts until pimtimer
            // first exceeds 4 seconds of summed frame time.
            if(pimtimer>4)
            { pimcamera=false; center.GetComponent<selectcamrotator>().enabled=true; pimtimer=0; }
            
            
            // The rotation is set again every frame so the rotator cannot turn the center away
            // while the hold lasts; the yaw is fixed at 120 degrees.
            if (pimcamera)
            {
            pimtimer +=Time.deltaTime;
            Quaternion centerrotation = center.transform.rotation;
            centerrotation = Quaternion.Euler(0, 120, 0);
            center.transform.rotation = centerrotation;
            center.GetComponent<selectcamrotator>().enabled=false;
            }
            
            }
        
        public virtual void OnGUI(){
            if (PlayerPrefs.GetInt("playwithpimps") == 1)
            {
                int fuelgaugewidth = Screen.width/20;
                int fuelgaugeheight = Screen.height/20;
                int lowpos1X = Screen.width/2-Screen.width/20-Screen.height/20/2;
                int bottomposY = Screen.height-(Screen.height/20*4);
                int pozition2X = Screen.width/2;
                int buttonh = Screen.height/20;
                int offseth = Screen.width/2 - (Screen.height/20) - (Screen.height/20)/2;
                int bottomfixelements = Screen.height-(Screen.height/20*4);
            GUI.skin = TrakiSkin;
            GUI.color = Color.white;

            // The arrow buttons are drawn only when a step is possible, which keeps pimnumber
            // between 0 and pimnames.Length minus 1. The name lookups below rely on that range.
            if (pimnumber < pimnames.Length-1)
            if (GUI.Button(new Rect(fuelgaugewidth+(Screen.width/2-Screen.width/8)/2+Screen.width/4,Screen.height/2+Screen.height/16,Screen.width/15,Screen.height/9),">"))
            {
            // Clearing "cleareallpimp" and saving the new index in "pimpswitchtemp" records that
            // one pimp is now previewed instead of the all-cleared state.
            PlayerPrefs.SetInt("cleareallpimp",0); pimnumber++; PlayerPrefs.SetInt("pimpswitchtemp",pimnumber); Refreshpim();
            }
            
            if (pimnumber > 0)
            if (GUI.Button(new Rect(fuelgaugewidth+(Screen.width/2-Screen.width/8)/2-Screen.width/16,Screen.height/2+Screen.height/16,Screen.width/15,Screen.height/9),"<"))
            {
            PlayerPrefs.SetInt("cleareallpimp",0); pimnumber--; PlayerPrefs.SetInt("pimpswitchtemp",pimnumber); Refreshpim();
            }
            
            GUI.color = Color.white;
            
            

            // State keys are built from the index, so pimp 2 reads "pimp2unlocked" for ownership
            // and "pimp2" for whether it is equipped. A value of 0 offers Equip and 1 offers
            // Remove; any other stored value shows neither button.
            if(PlayerPrefs.GetInt("pimp"+pimnumber+"unlocked")==1)
            {

            pimname.guiText.text="<color=white>"+"Pimp: "+"</color>"+"<color=yellow>"+pimnames[pimnumber]+"</color>";

            if(PlayerPrefs.GetInt("pimp"+pimnumber)==0)
            { GUI.contentColor=Color.green; if(GUI.Button(new Rect(fuelgaugewidth+(Screen.width/2-Screen.width/8),Screen.height/2+Screen.height/16,Screen.width/4,Screen.height/10),"Equip")){Selectpimpim();}}
            
            if(PlayerPrefs.GetInt("pimp"+pimnumber)==1)
            { GUI.contentColor=Color.white; if(GUI.Button(new Rect(fuelgaugewidth+(Screen.width/2-Screen.width/8),Screen.height/2+Screen.height/16,Screen.width/4,Screen.height/10),"Remove")){Cancelpim();}}
            GUI.contentColor=Color.white;
                    }
            
            // A locked pimp gets its name in red and an Unlock button that turns on the help
            // object and hides the car selector.
            if(PlayerPrefs.GetInt("pimp"+pimnumber+"unlocked")==0)
            {
            pimname.guiText.text="<color=white>"+"Pimp: "+"</color>"+"<color=red>"+pimnames[pimnumber]+"</color>";
            GUI.contentColor=Color.red; if(GUI.Button(new Rect(fuelgaugewidth+(Screen.width/2-Screen.width/8),Screen.height/2+Screen.height/16,Screen.width/4,Screen.height/10),"Unlock")){help.SetActive(true); carselector.SetActive(false);}
            GUI.contentColor=Color.white;
            }
            
            // Remove All repeats the Start path for pimps turned off: it raises mindenttorol,
            // resets the preview index key to 0 and marks everything cleared.
            GUI.contentColor=Color.white; if(GUI.Button(new Rect(fuelgaugewidth+(Screen.width/2-Screen.width/8),Screen.height/2+Screen.height/8+Screen.height/32,Screen.width/4,Screen.height/10),"Remove All")){GameObject.Find("pimpek").GetComponent<pimpcontrol>().mindenttorol=true; PlayerPrefs.SetInt("pimpswitchtemp",0);PlayerPrefs.SetInt("cleareallpimp",1);}
            
            GUI.contentColor=Color.white;
        }
        }
        /// <summary>
        /// Asks pimpcontrol to show the current pimp by raising kapcsoldki and megmutategyet, with
        /// the index in eztkapcsolja. Resetting pimtimer restarts the four-second camera hold if it
        /// is running.
        /// </summary>
        public virtual void Refreshpim()
        {
        GameObject.Find("pimpek").GetComponent<pimpcontrol>().kapcsoldki=true;
        GameObject.Find("pimpek").GetComponent<pimpcontrol>().eztkapcsolja=pimnumber;
        GameObject.Find("pimpek").GetComponent<pimpcontrol>().megmutategyet=true;
        pimtimer=0;
        }
        
        /// <summary>
        /// Uses the same handshake as Refreshpim but raises bekacsolegyet for the current index.
        /// </summary>
        public virtual void Selectpimpim()
        {
        GameObject.Find("pimpek").GetComponent<pimpcontrol>().eztkapcsolja=pimnumber;
        GameObject.Find("pimpek").GetComponent<pimpcontrol>().bekacsolegyet=true;
        pimtimer=0;
        }
        
        /// <summary>
        /// Uses the same handshake but raises kikacsolegyet for the current index.
        /// </summary>
        public virtual void Cancelpim()
        {
        GameObject.Find("pimpek").GetComponent<pimpcontrol>().eztkapcsolja=pimnumber;
        GameObject.Find("pimpek").GetComponent<pimpcontrol>().kikacsolegyet=true;
        pimtimer=0;
        }
        
        /// <summary>
        /// Hands camera control back to the rotator and clears the timer; pimcamera itself is left
        /// unchanged.
        /// </summary>
        public virtual void Vissza()
        { center.GetComponent<selectcamrotator>().enabled=true; pimtimer=0;
        }
        public virtual void Main() {
        }
    }
