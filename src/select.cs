[System.Serializable]
public class select : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUISkin TrakiSkin480;
    public UnityEngine.GUISkin TrakiSkin800;
    public UnityEngine.GUISkin TrakiSkin1024;
    public UnityEngine.GUISkin TrakiSkin1280;
    public UnityEngine.GUISkin TrakiSkin1920;
    public UnityEngine.GUISkin TrakiSkin2560;
    public UnityEngine.GUISkin TrakiSkin;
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
    public UnityEngine.GameObject bestracegui;
    public UnityEngine.GameObject bestlapgui;
    public float bestraceido;
    public float bestlapido;
    public string bestracetext = "10:00:00";
    public string bestlaptext = "10:00:00";
    public UnityEngine.Transform startingpoint;
    public UnityEngine.GameObject[] vehicles;
    public UnityEngine.GameObject choosed;
    public UnityEngine.GameObject options;
    public float maxnumberoflevels = 9f;
    public UnityEngine.Texture level11;
    public UnityEngine.Texture level12;
    public UnityEngine.Texture level21;
    public UnityEngine.Texture level22;
    public UnityEngine.Texture level31;
    public UnityEngine.Texture level32;
    public UnityEngine.Texture level41;
    public UnityEngine.Texture level42;
    public UnityEngine.Texture level51;
    public UnityEngine.Texture level52;
    public UnityEngine.Texture level61;
    public UnityEngine.Texture level62;
    public UnityEngine.Texture level71;
    public UnityEngine.Texture level72;
    public UnityEngine.Texture level81;
    public UnityEngine.Texture level82;
    public UnityEngine.Texture emptytexture;
    public UnityEngine.Texture leveltemp;
    public UnityEngine.GUITexture selectedracetext;
    public int playernumber = 1;
    public int selectedrace = 1;
    public string m_player_name;
    public int choosedcolor;
    public virtual void Start()
    {
        choosedcolor = UnityEngine.PlayerPrefs.GetInt("choosedcolor");
        playernumber = UnityEngine.PlayerPrefs.GetInt("vehicle");
        startingpoint = UnityEngine.GameObject.FindWithTag("startingpoz").transform;
        selectedrace = UnityEngine.PlayerPrefs.GetInt("raceselected");
        TrakiSkin = TrakiSkin480;
        if (UnityEngine.Screen.width > 610)
            TrakiSkin = TrakiSkin800;
        if (UnityEngine.Screen.width > 910)
            TrakiSkin = TrakiSkin1024;
        if (UnityEngine.Screen.width > 1100)
            TrakiSkin = TrakiSkin1280;
        if (UnityEngine.Screen.width > 1500)
            TrakiSkin = TrakiSkin1920;
        if (UnityEngine.Screen.width > 2300)
            TrakiSkin = TrakiSkin2560;
    }

    public virtual void OnGUI()
    {
        var board1press = UnityEngine.Screen.width / 20;
        var board2press = UnityEngine.Screen.height / 20;
        var board1sizepress = UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 20 - UnityEngine.Screen.height / 20 / 2;
        var board2sizepress = UnityEngine.Screen.height - UnityEngine.Screen.height / 20 * 4;
        var board3press = UnityEngine.Screen.width / 2;
        var board4press = UnityEngine.Screen.height / 20;
        var board3sizepress = UnityEngine.Screen.width / 2 - UnityEngine.Screen.height / 20 - UnityEngine.Screen.height / 20 / 2;
        var board4sizepress = UnityEngine.Screen.height - UnityEngine.Screen.height / 20 * 4;
        UnityEngine.GUI.skin = TrakiSkin;
        UnityEngine.GUI.color = UnityEngine.Color.white;
        UnityEngine.GUI.color = UnityEngine.Color.white;
        UnityEngine.GUI.Box(new UnityEngine.Rect(board1press, board2press, board1sizepress, board2sizepress), "Select Level");
        bestlapgui.SetActive(true);
        bestracegui.SetActive(true);
        UnityEngine.GUI.color = UnityEngine.Color.white;
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8 + UnityEngine.Screen.width / 4, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 16, UnityEngine.Screen.height / 10), ">"))
        {
            if (selectedrace < maxnumberoflevels)
            {
                selectedrace += 1;
                if (((selectedrace > 0.5f) && (selectedrace < 1.5f)) && (UnityEngine.PlayerPrefs.GetInt("level11available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 1.5f) && (selectedrace < 2.5f)) && (UnityEngine.PlayerPrefs.GetInt("level12available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 2.5f) && (selectedrace < 3.5f)) && (UnityEngine.PlayerPrefs.GetInt("level21available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 3.5f) && (selectedrace < 4.5f)) && (UnityEngine.PlayerPrefs.GetInt("level22available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 4.5f) && (selectedrace < 5.5f)) && (UnityEngine.PlayerPrefs.GetInt("level31available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 5.5f) && (selectedrace < 6.5f)) && (UnityEngine.PlayerPrefs.GetInt("level32available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 6.5f) && (selectedrace < 7.5f)) && (UnityEngine.PlayerPrefs.GetInt("level41available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 7.5f) && (selectedrace < 8.5f)) && (UnityEngine.PlayerPrefs.GetInt("level42available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 8.5f) && (selectedrace < 9.5f)) && (UnityEngine.PlayerPrefs.GetInt("level51available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 9.5f) && (selectedrace < 10.5f)) && (UnityEngine.PlayerPrefs.GetInt("level52available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 10.5f) && (selectedrace < 11.5f)) && (UnityEngine.PlayerPrefs.GetInt("level61available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 11.5f) && (selectedrace < 12.5f)) && (UnityEngine.PlayerPrefs.GetInt("level62available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 12.5f) && (selectedrace < 13.5f)) && (UnityEngine.PlayerPrefs.GetInt("level71available") < 1))
                    selectedrace += 1;
                if (((selectedrace > 13.5f) && (selectedrace < 14.5f)) && (UnityEngine.PlayerPrefs.GetInt("level72available") < 1))
                    selectedrace += 1;
            }
            
            if (selectedrace > maxnumberoflevels)
                selectedrace = 1;
            UnityEngine.PlayerPrefs.SetInt("raceselected", selectedrace);
        }
        
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8 - UnityEngine.Screen.width / 16, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 16, UnityEngine.Screen.height / 10), "<"))
        {
            if (selectedrace > 1.5f)
            {
                selectedrace -= 1;
                if (((selectedrace > 13.5f) && (selectedrace < 14.5f)) && (UnityEngine.PlayerPrefs.GetInt("level72available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 12.5f) && (selectedrace < 13.5f)) && (UnityEngine.PlayerPrefs.GetInt("level71available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 11.5f) && (selectedrace < 12.5f)) && (UnityEngine.PlayerPrefs.GetInt("level62available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 10.5f) && (selectedrace < 11.5f)) && (UnityEngine.PlayerPrefs.GetInt("level61available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 9.5f) && (selectedrace < 10.5f)) && (UnityEngine.PlayerPrefs.GetInt("level52available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 8.5f) && (selectedrace < 9.5f)) && (UnityEngine.PlayerPrefs.GetInt("level51available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 7.5f) && (selectedrace < 8.5f)) && (UnityEngine.PlayerPrefs.GetInt("level42available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 6.5f) && (selectedrace < 7.5f)) && (UnityEngine.PlayerPrefs.GetInt("level41available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 5.5f) && (selectedrace < 6.5f)) && (UnityEngine.PlayerPrefs.GetInt("level32available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 4.5f) && (selectedrace < 5.5f)) && (UnityEngine.PlayerPrefs.GetInt("level31available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 3.5f) && (selectedrace < 4.5f)) && (UnityEngine.PlayerPrefs.GetInt("level22available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 2.5f) && (selectedrace < 3.5f)) && (UnityEngine.PlayerPrefs.GetInt("level21available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 1.5f) && (selectedrace < 2.5f)) && (UnityEngine.PlayerPrefs.GetInt("level12available") < 1))
                    selectedrace -= 1;
                if (((selectedrace > 0.5f) && (selectedrace < 1.5f)) && (UnityEngine.PlayerPrefs.GetInt("level11available") < 1))
                    selectedrace -= 1;
            }
            
            if (selectedrace < 0.5f)
                selectedrace = (int)maxnumberoflevels;
            UnityEngine.PlayerPrefs.SetInt("raceselected", selectedrace);
        }
        
        UnityEngine.GUI.color = UnityEngine.Color.white;
        if ((selectedrace > 0.5f) && (selectedrace < 1.5f))
        {
            selectedracetext.texture = level11;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level11highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level11highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Sunflower")))
            {
                selectedracetext.texture = level11;
            }
            
        }
        
        if ((selectedrace > 1.5f) && (selectedrace < 2.5f))
        {
            selectedracetext.texture = level12;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level12highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level12highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Storm")))
            {
                selectedracetext.texture = level12;
            }
            
        }
        
        if ((selectedrace > 2.5f) && (selectedrace < 3.5f))
        {
            selectedracetext.texture = level21;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level21highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level21highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Sand")))
            {
                selectedracetext.texture = level21;
            }
            
        }
        
        if ((selectedrace > 3.5f) && (selectedrace < 4.5f))
        {
            selectedracetext.texture = level22;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level22highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level22highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Desert Wind")))
            {
                selectedracetext.texture = level22;
            }
            
        }
        
        if ((selectedrace > 4.5f) && (selectedrace < 5.5f))
        {
            selectedracetext.texture = level31;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level31highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level31highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Mountain")))
            {
                selectedracetext.texture = level31;
            }
            
        }
        
        if ((selectedrace > 5.5f) && (selectedrace < 6.5f))
        {
            selectedracetext.texture = level32;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level32highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level32highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Darkness")))
            {
                selectedracetext.texture = level32;
            }
            
        }
        
        if ((selectedrace > 6.5f) && (selectedrace < 7.5f))
        {
            selectedracetext.texture = level41;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level41highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level41highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Cold River")))
            {
                selectedracetext.texture = level41;
            }
            
        }
        
        if ((selectedrace > 7.5f) && (selectedrace < 8.5f))
        {
            selectedracetext.texture = level42;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level42highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level42highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Aurora")))
            {
                selectedracetext.texture = level42;
            }
            
        }
        
        if ((selectedrace > 8.5f) && (selectedrace < 9.5f))
        {
            selectedracetext.texture = level51;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level51highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level51highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Quake")))
            {
                selectedracetext.texture = level51;
            }
            
        }
        
        if ((selectedrace > 9.5f) && (selectedrace < 10.5f))
        {
            selectedracetext.texture = level52;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level52highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level52highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Agony")))
            {
                selectedracetext.texture = level52;
            }
            
        }
        
        if ((selectedrace > 10.5f) && (selectedrace < 11.5f))
        {
            selectedracetext.texture = level61;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level61highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level61highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Classic")))
            {
                selectedracetext.texture = level61;
            }
            
        }
        
        if ((selectedrace > 11.5f) && (selectedrace < 12.5f))
        {
            selectedracetext.texture = level62;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level62highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level62highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Flares")))
            {
                selectedracetext.texture = level62;
            }
            
        }
        
        if ((selectedrace > 12.5f) && (selectedrace < 13.5f))
        {
            selectedracetext.texture = level71;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level71highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level71highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + " Construction")))
            {
                selectedracetext.texture = level71;
            }
            
        }
        
        if ((selectedrace > 13.5f) && (selectedrace < 14.5f))
        {
            selectedracetext.texture = level72;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level72highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level72highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + "Destruction")))
            {
                selectedracetext.texture = level72;
            }
            
        }
        
        if ((selectedrace > 14.5f) && (selectedrace < 15.5f))
        {
            selectedracetext.texture = level81;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level81highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level81highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + "EAST 1")))
            {
                selectedracetext.texture = level81;
            }
            
        }
        
        if ((selectedrace > 15.5f) && (selectedrace < 16.5f))
        {
            selectedracetext.texture = level82;
            bestlapido = UnityEngine.PlayerPrefs.GetFloat("level82highscorekorido");
            bestraceido = UnityEngine.PlayerPrefs.GetFloat("level82highscoreosszido");
            Invoke("Converttime", 0f);
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(board1press + board1sizepress / 2 - UnityEngine.Screen.width / 8, board2press + board2press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), (((selectedrace + "/") + maxnumberoflevels) + "EAST 2")))
            {
                selectedracetext.texture = level82;
            }
            
        }
        
        UnityEngine.GUI.Box(new UnityEngine.Rect(board3press, board4press, board3sizepress, board4sizepress), "Select Tractor");
        UnityEngine.GUI.color = UnityEngine.Color.white;
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8 + UnityEngine.Screen.width / 4, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 16, UnityEngine.Screen.height / 10), ">"))
        {
            playernumber += 1;
            if (((playernumber == 0) && (UnityEngine.PlayerPrefs.GetInt("vehicle0_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 1) && (UnityEngine.PlayerPrefs.GetInt("vehicle1_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 2) && (UnityEngine.PlayerPrefs.GetInt("vehicle2_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 3) && (UnityEngine.PlayerPrefs.GetInt("vehicle3_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 4) && (UnityEngine.PlayerPrefs.GetInt("vehicle4_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 5) && (UnityEngine.PlayerPrefs.GetInt("vehicle5_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 6) && (UnityEngine.PlayerPrefs.GetInt("vehicle6_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 7) && (UnityEngine.PlayerPrefs.GetInt("vehicle7_selectable") == 0)))
                playernumber += 1;
            if (((playernumber == 8) && (UnityEngine.PlayerPrefs.GetInt("vehicle8_selectable") == 0)))
                playernumber += 1;
            if (playernumber > (vehicles.Length - 1))
                playernumber = UnityEngine.PlayerPrefs.GetInt("vehicle");
            Invoke("Trakiupdate", 0f);
        }
        
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8 - UnityEngine.Screen.width / 16, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 16, UnityEngine.Screen.height / 10), "<"))
        {
            playernumber -= 1;
            if (((playernumber == 8) && (UnityEngine.PlayerPrefs.GetInt("vehicle8_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 7) && (UnityEngine.PlayerPrefs.GetInt("vehicle7_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 6) && (UnityEngine.PlayerPrefs.GetInt("vehicle6_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 5) && (UnityEngine.PlayerPrefs.GetInt("vehicle5_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 4) && (UnityEngine.PlayerPrefs.GetInt("vehicle4_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 3) && (UnityEngine.PlayerPrefs.GetInt("vehicle3_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 2) && (UnityEngine.PlayerPrefs.GetInt("vehicle2_selectable") == 0)))
                playernumber -= 1;
            if (((playernumber == 1) && (UnityEngine.PlayerPrefs.GetInt("vehicle1_selectable") == 0)))
                playernumber -= 1;
            if (playernumber < 0)
                playernumber = 0;
            Invoke("Trakiupdate", 0f);
        }
        
        UnityEngine.GUI.color = UnityEngine.Color.white;
        if ((((playernumber == 0) && (UnityEngine.PlayerPrefs.GetInt("vehicle0_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "Matuka")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 1) && (UnityEngine.PlayerPrefs.GetInt("vehicle1_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "QT LittleBro")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 2) && (UnityEngine.PlayerPrefs.GetInt("vehicle2_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "HayLay")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 3) && (UnityEngine.PlayerPrefs.GetInt("vehicle3_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "QT BigBro")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 4) && (UnityEngine.PlayerPrefs.GetInt("vehicle4_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "ClassX")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 5) && (UnityEngine.PlayerPrefs.GetInt("vehicle5_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "C-Ace")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 6) && (UnityEngine.PlayerPrefs.GetInt("vehicle6_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "DearMe")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 7) && (UnityEngine.PlayerPrefs.GetInt("vehicle7_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "VelociTractor ")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((((playernumber == 8) && (UnityEngine.PlayerPrefs.GetInt("vehicle8_selectable") == 1)) && UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, board4press + board4press + UnityEngine.Screen.height / 40, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "Lamb-O-Genie")))
        {
            Invoke("Trakiupdate", 0f);
        }
        
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8 - UnityEngine.Screen.width / 16, UnityEngine.Screen.height / 4 - UnityEngine.Screen.height / 32, UnityEngine.Screen.width / 16, UnityEngine.Screen.height / 10), "<") && (choosedcolor > 0)))
        {
            choosedcolor -= 1;
            UnityEngine.GameObject.FindWithTag("Player").renderer.material.mainTexture = ((new_traki_control)UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal[choosedcolor];
            UnityEngine.PlayerPrefs.SetInt("choosedcolor", choosedcolor);
        }
        
        if ((UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8 + UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 4 - UnityEngine.Screen.height / 32, UnityEngine.Screen.width / 16, UnityEngine.Screen.height / 10), ">") && (choosedcolor < (((new_traki_control)UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal.Length - 1))))
        {
            choosedcolor += 1;
            UnityEngine.GameObject.FindWithTag("Player").renderer.material.mainTexture = ((new_traki_control)UnityEngine.GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control))).textureoriginal[choosedcolor];
            UnityEngine.PlayerPrefs.SetInt("choosedcolor", choosedcolor);
        }
        
        if (choosedcolor == 0)
            UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 4 - UnityEngine.Screen.height / 32, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "Blue");
        if (choosedcolor == 1)
            UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 4 - UnityEngine.Screen.height / 32, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "Green");
        if (choosedcolor == 2)
            UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 4 - UnityEngine.Screen.height / 32, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "Grey");
        if (choosedcolor == 3)
            UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 4 - UnityEngine.Screen.height / 32, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "Red");
        if (choosedcolor == 4)
            UnityEngine.GUI.Button(new UnityEngine.Rect(board3press + board3sizepress / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height / 4 - UnityEngine.Screen.height / 32, UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 10), "Yellow");
        UnityEngine.GUI.color = UnityEngine.Color.white;
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 - UnityEngine.Screen.width / 8, UnityEngine.Screen.height - (UnityEngine.Screen.height / 8 * 2), UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 8), "Options"))
        {
            options.SetActive(true);
            this.gameObject.SetActive(false);
        }
        
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width / 2 + UnityEngine.Screen.width / 4, UnityEngine.Screen.height - (UnityEngine.Screen.height / 8 * 2), UnityEngine.Screen.width / 4, UnityEngine.Screen.height / 8), "RACE"))
        {
            if (!UnityEngine.GameObject.FindWithTag("Player"))
                UnityEngine.Object.Instantiate(choosed, startingpoint.transform.position, startingpoint.transform.rotation);
            UnityEngine.Time.timeScale = 1f;
            UnityEngine.Object.Destroy(this);
            UnityEngine.Application.LoadLevel(selectedrace);
        }
        
    }

    public virtual void Trakiupdate()
    {
        UnityEngine.Object.DestroyObject(UnityEngine.GameObject.FindWithTag("Player"));
        UnityEngine.Object.Instantiate(vehicles[playernumber], startingpoint.transform.position, startingpoint.transform.rotation);
        UnityEngine.PlayerPrefs.SetInt("vehicle", playernumber);
    }

    public virtual void Converttime()
    {
        lapminutes = UnityEngine.Mathf.Floor(bestlapido / 60);
        lapseconds = UnityEngine.Mathf.Floor(bestlapido % 60);
        lapfraction = UnityEngine.Mathf.Floor((bestlapido * 100) % 100);
        raceminutes = UnityEngine.Mathf.Floor(bestraceido / 60);
        raceseconds = UnityEngine.Mathf.Floor(bestraceido % 60);
        racefraction = UnityEngine.Mathf.Floor((bestraceido * 100) % 100);
        bestlaptext = string.Format("{0:00}:{1:00}:{2:00}", lapminutes, lapseconds, lapfraction);
        bestracetext = string.Format("{0:00}:{1:00}:{2:00}", raceminutes, raceseconds, racefraction);
        bestracegui.guiText.text = (("Best Race Time: " + "<color=orange>") + bestracetext) + "</color>";
        bestlapgui.guiText.text = (("Best Lap Time: " + "<color=orange>") + bestlaptext) + "</color>";
    }

    public virtual void Main()
    {
    }

}
