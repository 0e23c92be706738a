/*
 * A Unity immediate-mode menu where the player steps through race levels and vehicles, picks a
 * paint colour, opens options, or starts a race. Start restores the saved vehicle, colour and race
 * indices from PlayerPrefs, finds the spawn point, and picks a GUISkin by screen width. OnGUI then
 * redraws two panels on each call. Arrow buttons move selectedrace or playernumber, skip entries
 * whose PlayerPrefs flags mark them as not available, and write the new choice back to
 * PlayerPrefs. The shown level's best times go through Converttime into on-screen text, vehicle
 * changes go through Trakiupdate, which replaces the object tagged "Player", and RACE loads the
 * scene whose build index equals selectedrace.
 */
using UnityEngine;
[System.Serializable]
public class select : MonoBehaviour
{
    /// <summary>
    /// Six skins for different screen widths; Start copies one of them into TrakiSkin, and OnGUI
    /// assigns TrakiSkin to GUI.skin on every call.
    /// </summary>
    public GUISkin TrakiSkin480;
    public GUISkin TrakiSkin800;
    public GUISkin TrakiSkin1024;
    public GUISkin TrakiSkin1280;
    public GUISkin TrakiSkin1920;
    public GUISkin TrakiSkin2560;
    public GUISkin TrakiSkin;
    /// <summary>
    /// Parts of the best times, filled by Converttime: whole minutes, whole seconds within the
    /// minute, and hundredths of a second, all floored.
    /// </summary>
    public float lapminutes;
    public float lapseconds;
    public float lapfraction;
    public float raceminutes;
    public float raceseconds;
    public float racefraction;
    public bool carselector;
    public bool levels;
    public bool cars;
    public bool buttonsdown;
    public bool waypointsbutton = true;
    public bool maxenemies = true;
    public bool shadowmenubutton = true;
    public bool lowpolymenubutton = true;
    public bool tiltbutton;
    public bool bakedshadowsbutton = true;
    /// <summary>
    /// Objects whose GUIText shows the best race and lap times. OnGUI activates them on every call
    /// and Converttime writes their text.
    /// </summary>
    public GameObject bestracegui;
    public GameObject bestlapgui;
    /// <summary>
    /// Best race and lap times for the level on display, read from PlayerPrefs. Converttime treats
    /// them as seconds.
    /// </summary>
    public float bestraceido;
    public float bestlapido;
    /// <summary>
    /// Text shown until Converttime first runs.
    /// </summary>
    public string bestracetext = "10:00:00";
    public string bestlaptext = "10:00:00";
    /// <summary>
    /// Spawn transform, found in Start by the tag "startingpoz". Both Trakiupdate and the RACE
    /// button instantiate at its position and rotation.
    /// </summary>
    public Transform startingpoint;
    /// <summary>
    /// Vehicle prefabs indexed by playernumber. Its Length is the upper bound for the forward
    /// vehicle arrow.
    /// </summary>
    public GameObject[] vehicles;
    /// <summary>
    /// Prefab spawned by RACE, only when no object tagged "Player" exists at that moment.
    /// </summary>
    public GameObject choosed;
    /// <summary>
    /// Menu object switched on by the Options button while this object switches itself off.
    /// </summary>
    public GameObject options;
    /// <summary>
    /// Upper bound for the level arrows and the total shown in the level label, as in "3/9". The
    /// field is serialized, so the Inspector value replaces the default of 9.
    /// </summary>
    public float maxnumberoflevels = 9f;
    /// <summary>
    /// Preview textures for race indices 1 to 16, in the order listed. The matching level block in
    /// OnGUI shows one of them through selectedracetext.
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
    public Texture level81;
    public Texture level82;
    public Texture emptytexture;
    public Texture leveltemp;
    /// <summary>
    /// GUITexture whose texture shows the preview of the chosen level.
    /// </summary>
    public GUITexture selectedracetext;
    /// <summary>
    /// Index into vehicles. Start replaces the initial 1 with the saved "vehicle" value.
    /// </summary>
    public int playernumber = 1;
    /// <summary>
    /// Race index, starting at 1, saved under "raceselected". It is also the scene build index that
    /// RACE loads.
    /// </summary>
    public int selectedrace = 1;
    public string m_player_name;
    /// <summary>
    /// Index into textureoriginal on the player's new_traki_control component, saved under
    /// "choosedcolor".
    /// </summary>
    public int choosedcolor;
    public virtual void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so on a first run the colour, vehicle
        // and race indices all start at 0.
        choosedcolor = PlayerPrefs.GetInt("choosedcolor");
        playernumber = PlayerPrefs.GetInt("vehicle");
        // The scene must contain an object tagged "startingpoz". If it does not, FindWithTag
        // returns null and reading transform throws.
        startingpoint = GameObject.FindWithTag("startingpoz").transform;
        selectedrace = PlayerPrefs.GetInt("raceselected");
        // The width checks run in rising order and each match overwrites the last one, so the
        // highest threshold passed wins. For example, a width of 1280 passes 610, 910 and 1100 but
        // not 1500, which gives TrakiSkin1280. Widths up to 610 keep TrakiSkin480.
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

    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event. All the layout,
    /// PlayerPrefs reads and button checks below repeat on each call.
    /// </summary>
    public virtual void OnGUI()
    {
        // Integer layout values, since Screen.width and Screen.height are ints. At 1280x720 the
        // left panel gets x 64, y 36, width 640-64-18=558 and height 720-144=576. The right panel
        // gets x 640, y 36 and width 640-36-18=586.
        var board1press = Screen.width / 20;
        var board2press = Screen.height / 20;
        var board1sizepress = Screen.width / 2 - Screen.width / 20 - Screen.height / 20 / 2;
        var board2sizepress = Screen.height - Screen.height / 20 * 4;
        var board3press = Screen.width / 2;
        var board4press = Screen.height / 20;
        var board3sizepress = Screen.width / 2 - Screen.height / 20 - Screen.height / 20 / 2;
        var board4sizepress = Screen.height - Screen.height / 20 * 4;
        GUI.skin = TrakiSkin;
        GUI.color = Color.white;
        GUI.color = Color.white;
        GUI.Box(new Rect(board1press, board2press, board1sizepress, board2sizepress), "Select Level");
        // Both time displays are switched on again on each call, so they stay visible while this
        // menu runs.
        bestlapgui.SetActive(true);
        bestracegui.SetActive(true);
        GUI.color = Color.white;
        // The level label is a quarter of the screen wide, centred in the left panel. This button
        // starts at the label's right edge. At 1280 wide the panel centre is 64+279=343, the label
        // spans 183 to 503, and ">" starts at 503 with a width of 80.
        if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8 + Screen.width / 4, board2press + board2press + Screen.height / 40, Screen.width / 16, Screen.height / 10), ">"))
        {
            // The forward step happens only below the maximum. After the +1, the checks run in
            // rising order: when the new index is not available it moves on by one, and the next
            // check tests that index. Several locked levels in a row are therefore passed in one
            // press. For example, from 1 with levels 2 and 3 locked, the index goes 2, then 3,
            // then 4. A missing flag reads as 0 and counts as locked. Each pair of .5 bounds
            // matches exactly one integer index.
            if (selectedrace < maxnumberoflevels)
            {
                selectedrace += 1;
                if (((selectedrace > 0.5f) && (selectedrace < 1.5f)) && (PlayerPrefs.GetInt("level11available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 1.5f) && (selectedrace < 2.5f)) && (PlayerPrefs.GetInt("level12available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 2.5f) && (selectedrace < 3.5f)) && (PlayerPrefs.GetInt("level21available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 3.5f) && (selectedrace < 4.5f)) && (PlayerPrefs.GetInt("level22available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 4.5f) && (selectedrace < 5.5f)) && (PlayerPrefs.GetInt("level31available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 5.5f) && (selectedrace < 6.5f)) && (PlayerPrefs.GetInt("level32available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 6.5f) && (selectedrace < 7.5f)) && (PlayerPrefs.GetInt("level41available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 7.5f) && (selectedrace < 8.5f)) && (PlayerPrefs.GetInt("level42available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 8.5f) && (selectedrace < 9.5f)) && (PlayerPrefs.GetInt("level51available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 9.5f) && (selectedrace < 10.5f)) && (PlayerPrefs.GetInt("level52available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 10.5f) && (selectedrace < 11.5f)) && (PlayerPrefs.GetInt("level61available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 11.5f) && (selectedrace < 12.5f)) && (PlayerPrefs.GetInt("level62available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 12.5f) && (selectedrace < 13.5f)) && (PlayerPrefs.GetInt("level71available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 13.5f) && (selectedrace < 14.5f)) && (PlayerPrefs.GetInt("level72available") < 1))
                    selectedrace += 1;
            }
            
            // Going past the maximum resets straight to 1. For example, with a maximum of 9 at
            // index 8, and with 9 and 10 locked, the index goes 9, then 10, then 11, which is
            // above 9, so it becomes 1.
            if (selectedrace > maxnumberoflevels)
                selectedrace = 1;
            // Saved so that Start restores the same level next time.
            PlayerPrefs.SetInt("raceselected", selectedrace);
        }
        
        // Mirror of ">": this button sits directly left of the level label, one sixteenth of the
        // screen width wide.
        if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8 - Screen.width / 16, board2press + board2press + Screen.height / 40, Screen.width / 16, Screen.height / 10), "<"))
        {
            // The backward step happens only above 1. The checks run in falling order, so locked
            // levels below are skipped in one press. If index 1 is also locked the value reaches
            // 0, and the check below wraps it. For example, at 3 with 2 and 1 locked, the index
            // goes 2, then 1, then 0, then the maximum.
            if (selectedrace > 1.5f)
            {
                selectedrace -= 1;
                if (((selectedrace > 13.5f) && (selectedrace < 14.5f)) && (PlayerPrefs.GetInt("level72available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 12.5f) && (selectedrace < 13.5f)) && (PlayerPrefs.GetInt("level71available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 11.5f) && (selectedrace < 12.5f)) && (PlayerPrefs.GetInt("level62available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 10.5f) && (selectedrace < 11.5f)) && (PlayerPrefs.GetInt("level61available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 9.5f) && (selectedrace < 10.5f)) && (PlayerPrefs.GetInt("level52available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 8.5f) && (selectedrace < 9.5f)) && (PlayerPrefs.GetInt("level51available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 7.5f) && (selectedrace < 8.5f)) && (PlayerPrefs.GetInt("level42available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 6.5f) && (selectedrace < 7.5f)) && (PlayerPrefs.GetInt("level41available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 5.5f) && (selectedrace < 6.5f)) && (PlayerPrefs.GetInt("level32available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 4.5f) && (selectedrace < 5.5f)) && (PlayerPrefs.GetInt("level31available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 3.5f) && (selectedrace < 4.5f)) && (PlayerPrefs.GetInt("level22available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 2.5f) && (selectedrace < 3.5f)) && (PlayerPrefs.GetInt("level21available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 1.5f) && (selectedrace < 2.5f)) && (PlayerPrefs.GetInt("level12available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 0.5f) && (selectedrace < 1.5f)) && (PlayerPrefs.GetInt("level11available") < 1))
                    selectedrace -= 1;
            }
            
            // Wraps to the integer part of maxnumberoflevels.
            if (selectedrace < 0.5f)
                selectedrace = (int)maxnumberoflevels;
            PlayerPrefs.SetInt("raceselected", selectedrace);
        }
        
        // For any integer selectedrace from 1 to 16, exactly one of the blocks below matches. That
        // block sets the preview texture, loads the best lap and race times from PlayerPrefs keys
        // built from its level code, and schedules Converttime by name through Invoke with no
        // delay. All of this repeats on each OnGUI call. A missing key yields 0, which displays as
        // 00:00:00.
        GUI.color = Color.white;
        if ((selectedrace > 0.5f) && (selectedrace < 1.5f))
        {
            selectedracetext.texture = level11;
            bestlapido = PlayerPrefs.GetFloat("level11highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level11highscoreosszido");
            Invoke("Converttime", 0f);
            // The label reads the index, a slash, the maximum and the level name, for example
            // "1/9" followed by the name. Clicking it only sets the same texture again.
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Sunflower")))
            {
                selectedracetext.texture = level11;
            }
            
        }
        
        if ((selectedrace > 1.5f) && (selectedrace < 2.5f))
        {
            selectedracetext.texture = level12;
            bestlapido = PlayerPrefs.GetFloat("level12highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level12highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Storm")))
            {
                selectedracetext.texture = level12;
            }
            
        }
        
        if ((selectedrace > 2.5f) && (selectedrace < 3.5f))
        {
            selectedracetext.texture = level21;
            bestlapido = PlayerPrefs.GetFloat("level21highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level21highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Sand")))
            {
                selectedracetext.texture = level21;
            }
            
        }
        
        if ((selectedrace > 3.5f) && (selectedrace < 4.5f))
        {
            selectedracetext.texture = level22;
            bestlapido = PlayerPrefs.GetFloat("level22highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level22highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Desert Wind")))
            {
                selectedracetext.texture = level22;
            }
            
        }
        
        if ((selectedrace > 4.5f) && (selectedrace < 5.5f))
        {
            selectedracetext.texture = level31;
            bestlapido = PlayerPrefs.GetFloat("level31highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level31highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Mountain")))
            {
                selectedracetext.texture = level31;
            }
            
        }
        
        if ((selectedrace > 5.5f) && (selectedrace < 6.5f))
        {
            selectedracetext.texture = level32;
            bestlapido = PlayerPrefs.GetFloat("level32highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level32highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Darkness")))
            {
                selectedracetext.texture = level32;
            }
            
        }
        
        if ((selectedrace > 6.5f) && (selectedrace < 7.5f))
        {
            selectedracetext.texture = level41;
            bestlapido = PlayerPrefs.GetFloat("level41highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level41highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Cold River")))
            {
                selectedracetext.texture = level41;
            }
            
        }
        
        if ((selectedrace > 7.5f) && (selectedrace < 8.5f))
        {
            selectedracetext.texture = level42;
            bestlapido = PlayerPrefs.GetFloat("level42highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level42highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Aurora")))
            {
                selectedracetext.texture = level42;
            }
            
        }
        
        if ((selectedrace > 8.5f) && (selectedrace < 9.5f))
        {
            selectedracetext.texture = level51;
            bestlapido = PlayerPrefs.GetFloat("level51highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level51highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Quake")))
            {
                selectedracetext.texture = level51;
            }
            
        }
        
        if ((selectedrace > 9.5f) && (selectedrace < 10.5f))
        {
            selectedracetext.texture = level52;
            bestlapido = PlayerPrefs.GetFloat("level52highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level52highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Agony")))
            {
                selectedracetext.texture = level52;
            }
            
        }
        
        if ((selectedrace > 10.5f) && (selectedrace < 11.5f))
        {
            selectedracetext.texture = level61;
            bestlapido = PlayerPrefs.GetFloat("level61highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level61highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Classic")))
            {
                selectedracetext.texture = level61;
            }
            
        }
        
        if ((selectedrace > 11.5f) && (selectedrace < 12.5f))
        {
            selectedracetext.texture = level62;
            bestlapido = PlayerPrefs.GetFloat("level62highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level62highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Flares")))
            {
                selectedracetext.texture = level62;
            }
            
        }
        
        if ((selectedrace > 12.5f) && (selectedrace < 13.5f))
        {
            selectedracetext.texture = level71;
            bestlapido = PlayerPrefs.GetFloat("level71highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level71highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Construction")))
            {
                selectedracetext.texture = level71;
            }
            
        }
        
        if ((selectedrace > 13.5f) && (selectedrace < 14.5f))
        {
            selectedracetext.texture = level72;
            bestlapido = PlayerPrefs.GetFloat("level72highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level72highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + "Destruction")))
            {
                selectedracetext.texture = level72;
            }
            
        }
        
        // The arrow skip checks cover indices up to 14. Indices 15 and 16 are shown only when
        // selectedrace holds them, which the arrows allow only if maxnumberoflevels is at least
        // that high.
        if ((selectedrace > 14.5f) && (selectedrace < 15.5f))
        {
            selectedracetext.texture = level81;
            bestlapido = PlayerPrefs.GetFloat("level81highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level81highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + "EAST 1")))
            {
                selectedracetext.texture = level81;
            }
            
        }
        
        if ((selectedrace > 15.5f) && (selectedrace < 16.5f))
        {
            selectedracetext.texture = level82;
            bestlapido = PlayerPrefs.GetFloat("level82highscorekorido");
            bestraceido = PlayerPrefs.GetFloat("level82highscoreosszido");
            Invoke("Converttime", 0f);
            if (GUI.Button(new Rect(board1press + board1sizepress / 2 - Screen.width / 8, board2press + board2press + Screen.height / 40, Screen.width / 4, Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + "EAST 2")))
            {
                selectedracetext.texture = level82;
            }
            
        }
        
        // Right panel. Its vehicle, colour and arrow buttons are placed from board3press and
        // board3sizepress, in the same way the level controls use the left panel.
        GUI.Box(new Rect(board3press, board4press, board3sizepress, board4sizepress), "Select Tractor");
        GUI.color = Color.white;
        // The forward vehicle step skips indices 0 to 8 whose "selectable" flag is 0, in rising
        // order, so locked vehicles in a row are passed in one press. Past the end of vehicles,
        // the index falls back to the saved "vehicle" value rather than to 0. For example, with
        // nine prefabs at index 7 and index 8 locked, the index goes 8, then 9, then the saved
        // value. Trakiupdate then respawns the vehicle.
        if (GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8 + Screen.width / 4, board4press + board4press + Screen.height / 40, Screen.width / 16, Screen.height / 10), ">"))
        {
            playernumber += 1;
            if (((playernumber == 0) && (PlayerPrefs.GetInt("vehicle0_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 1) && (PlayerPrefs.GetInt("vehicle1_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 2) && (PlayerPrefs.GetInt("vehicle2_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 3) && (PlayerPrefs.GetInt("vehicle3_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 4) && (PlayerPrefs.GetInt("vehicle4_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 5) && (PlayerPrefs.GetInt("vehicle5_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 6) && (PlayerPrefs.GetInt("vehicle6_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 7) && (PlayerPrefs.GetInt("vehicle7_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 8) && (PlayerPrefs.GetInt("vehicle8_selectable") == 0)))
                playernumber += 1;
            if (playernumber > (vehicles.Length - 1))
                playernumber = PlayerPrefs.GetInt("vehicle");
            Invoke("Trakiupdate", 0f);
        }
        
        // The backward vehicle step checks indices 8 down to 1 in falling order and clamps at 0
        // instead of wrapping. For example, at 3 with 2 and 1 locked, the index goes 2, then 1,
        // then 0. Pressing "<" at 0 gives -1, which is clamped back to 0, and the same vehicle
        // respawns.
        if (GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8 - Screen.width / 16, board4press + board4press + Screen.height / 40, Screen.width / 16, Screen.height / 10), "<"))
        {
            playernumber -= 1;
            if (((playernumber == 8) && (PlayerPrefs.GetInt("vehicle8_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 7) && (PlayerPrefs.GetInt("vehicle7_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 6) && (PlayerPrefs.GetInt("vehicle6_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 5) && (PlayerPrefs.GetInt("vehicle5_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 4) && (PlayerPrefs.GetInt("vehicle4_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 3) && (PlayerPrefs.GetInt("vehicle3_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 2) && (PlayerPrefs.GetInt("vehicle2_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 1) && (PlayerPrefs.GetInt("vehicle1_selectable") == 0)))
                playernumber -= 1;
            if (playernumber < 0)
                playernumber = 0;
            Invoke("Trakiupdate", 0f);
        }
        
        GUI.color = Color.white;
        // The && short-circuits, so a vehicle's name button is drawn only when its flag is exactly
        // 1. With any other value, no label appears for that index. Clicking a name only respawns
        // the same vehicle through Trakiupdate.
        if ((((playernumber == 0) && (PlayerPrefs.GetInt("vehicle0_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "Matuka")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 1) && (PlayerPrefs.GetInt("vehicle1_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "QT LittleBro")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 2) && (PlayerPrefs.GetInt("vehicle2_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "HayLay")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 3) && (PlayerPrefs.GetInt("vehicle3_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "QT BigBro")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 4) && (PlayerPrefs.GetInt("vehicle4_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "ClassX")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 5) && (PlayerPrefs.GetInt("vehicle5_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "C-Ace")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 6) && (PlayerPrefs.GetInt("vehicle6_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "DearMe")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 7) && (PlayerPrefs.GetInt("vehicle7_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "VelociTractor ")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 8) && (PlayerPrefs.GetInt("vehicle8_selectable") == 1)) && GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, board4press + board4press + Screen.height / 40, Screen.width / 4, Screen.height / 10), "Lamb-O-Genie")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        // The button is drawn before choosedcolor is tested, so "<" always shows but only acts
        // above 0. It puts the matching texture from the Player object's
        // new_traki_control.textureoriginal on that object's material and saves the index. An
        // object tagged "Player" with that component must exist.
        if ((GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8 - Screen.width / 16, Screen.height / 4 - Screen.height / 32, Screen.width / 16, Screen.height / 10), "<") && (choosedcolor > 0)))
        {
            choosedcolor -= 1;
            GameObject.FindWithTag("Player").renderer.material.mainTexture = ((new_traki_control)GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal[choosedcolor];
            PlayerPrefs.SetInt("choosedcolor", choosedcolor);
        }
        
        // The upper bound comes from the current Player object's textureoriginal length, read on
        // each call. A vehicle with fewer textures therefore limits how far ">" can go.
        if ((GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8 + Screen.width / 4, Screen.height / 4 - Screen.height / 32, Screen.width / 16, Screen.height / 10), ">") && (choosedcolor < (((new_traki_control)GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal.Length - 1))))
        {
            choosedcolor += 1;
            GameObject.FindWithTag("Player").renderer.material.mainTexture = ((new_traki_control)GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal[choosedcolor];
            PlayerPrefs.SetInt("choosedcolor", choosedcolor);
        }
        
        // These colour buttons only display a name, and their click result is ignored. Only
        // indices 0 to 4 have names, so any other index shows no label.
        if (choosedcolor == 0)
            GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, Screen.height / 4 - Screen.height / 32, Screen.width / 4, Screen.height / 10), "Blue");
        if (choosedcolor == 1)
            GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, Screen.height / 4 - Screen.height / 32, Screen.width / 4, Screen.height / 10), "Green");
        if (choosedcolor == 2)
            GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, Screen.height / 4 - Screen.height / 32, Screen.width / 4, Screen.height / 10), "Grey");
        if (choosedcolor == 3)
            GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, Screen.height / 4 - Screen.height / 32, Screen.width / 4, Screen.height / 10), "Red");
        if (choosedcolor == 4)
            GUI.Button(new Rect(board3press + board3sizepress / 2 - Screen.width / 8, Screen.height / 4 - Screen.height / 32, Screen.width / 4, Screen.height / 10), "Yellow");
        GUI.color = Color.white;
        // Deactivating this GameObject stops its OnGUI calls, so the options object takes over the
        // screen.
        if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 8, Screen.height - (Screen.height / 8 * 2), Screen.width / 4, Screen.height / 8), "Options"))
        {
            options.SetActive(true);
            this.gameObject.SetActive(false);
        }
        
        // RACE sets Time.timeScale back to 1, so the loaded scene runs at normal speed whatever
        // the value was before. It then destroys this component and loads by build index. The
        // scene order in the build must therefore match the race indices: index 1 is the first
        // level, and so on.
        if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 4, Screen.height - (Screen.height / 8 * 2), Screen.width / 4, Screen.height / 8), "RACE"))
        {
            if (!GameObject.FindWithTag("Player"))
                Object.Instantiate(choosed, startingpoint.transform.position, startingpoint.transform.rotation);
            Time.timeScale = 1f;
            Object.Destroy(this);
            Application.LoadLevel(selectedrace);
        }
        
    }

    /// <summary>
    /// Replaces the object tagged "Player" with vehicles[playernumber] at the start point and saves
    /// the index as "vehicle". playernumber must be a valid index into vehicles. Object destruction
    /// is deferred to the end of the frame, so until then FindWithTag("Player") can still return
    /// the old object.
    /// </summary>
    public virtual void Trakiupdate()
    {
        Object.DestroyObject(GameObject.FindWithTag("Player"));
        Object.Instantiate(vehicles[playernumber], startingpoint.transform.position, startingpoint.transform.rotation);
        PlayerPrefs.SetInt("vehicle", playernumber);
    }

    /// <summary>
    /// Splits the stored seconds into two-digit fields. For example, a best lap of 83.456 gives
    /// minutes floor(1.39)=1, seconds floor(23.456)=23, and hundredths floor(8345.6 % 100)=45,
    /// which formats as "01:23:45". Minutes above 99 print more than two digits. The color tags
    /// take effect only if the GUIText has rich text enabled.
    /// </summary>
    public virtual void Converttime()
    {
        lapminutes = Mathf.Floor(bestlapido / 60);
        lapseconds = Mathf.Floor(bestlapido % 60);
        lapfraction = Mathf.Floor((bestlapido * 100) % 100);
        raceminutes = Mathf.Floor(bestraceido / 60);
        raceseconds = Mathf.Floor(bestraceido % 60);
        racefraction = Mathf.Floor((bestraceido * 100) % 100);
        bestlaptext = string.Format("{0:00}:{1:00}:{2:00}", lapminutes, lapseconds, lapfraction);
        bestracetext = string.Format("{0:00}:{1:00}:{2:00}", raceminutes, raceseconds, racefraction);
        bestracegui.guiText.text = (("Best Race Time: " + "<color=orange>") + bestracetext) + "</color>";
        bestlapgui.guiText.text = (("Best Lap Time: " + "<color=orange>") + bestlaptext) + "</color>";
    }

    public virtual void Main()
    {
    }

}
