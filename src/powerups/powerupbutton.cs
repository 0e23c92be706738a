/*
 * Drives the single power-up button, whose "activepowerup" index is read at Start and on each
 * refresh; 0 means an empty slot. The index selects the icon and name from parallel arrays. A
 * press, allowed at most once per second, either sets flags on the Player's new_traki_control,
 * spawns rockets or mines, or strikes an opponent. Timed effects disable the button and show a
 * countdown in the name label. When the countdown ends, the player's power-ups are reset and
 * whatever index is stored by then is shown.
 */
using System;
using UnityEngine;

    public class powerupbutton : MonoBehaviour {
             public string[] powerupnames;
             public Texture[] poweruptextures;
             public int powerupnumber;
             public GameObject powerupname;
             public Transform villam;
             public Transform rocket;
             public Transform mine;
             public Joystick gomb;
             public int ammo=3;
             public float timer;
             public float countdown=5f;
             public int countdownfordisplay;
             int ellenfelekszama;
             int randomellenfel;
             public bool countingdown;
             public bool refresh=false;
             public AudioClip repairfx;
             public AudioClip powerupfx;
             public AudioClip lightningfx;
             public AudioClip minefx;
             public GameObject powerupsfx;

        public virtual void Start(){
            powerupnumber=PlayerPrefs.GetInt("activepowerup");
            ellenfelekszama=PlayerPrefs.GetInt("ellenfelekszama");
            ammo=3;
            guiTexture.texture=poweruptextures[powerupnumber];
            powerupname.guiText.text=powerupnames[powerupnumber];
            gomb=GetComponent(typeof(Joystick)) as Joystick;
            powerupsfx=GameObject.Find("powerupsfx");
            if(powerupnumber==0)
            {
            guiTexture.texture=poweruptextures[0];
            powerupname.guiText.text=powerupnames[0];
            }
            }
        
        public virtual void Update(){
            // timer is zeroed after every accepted press and on refresh, so two uses must be more
            // than one second apart.
            timer+=Time.deltaTime;
            if(gomb.enabled){
            if(gomb.tapCount>0&&timer>1||Input.GetKey("f")&&timer>1)
        {
        // Speed and shield clear the stored slot at once but keep their own index until their
        // countdown ends: 5 seconds for speed, 20 for shield.
        if(powerupnumber==1)
        {
        GameObject.Find("Player").GetComponent<new_traki_control>().powerupspeed=true;
        PlayerPrefs.SetInt("activepowerup",0);
        countdown=5;
        gomb.enabled=false;
        countingdown=true;
        }
        if(powerupnumber==2)
        {
        GameObject.Find("Player").GetComponent<new_traki_control>().powerupshield=true;
        PlayerPrefs.SetInt("activepowerup",0);
        countdown=20;
        gomb.enabled=false;
        countingdown=true;
        }
        // Rockets and mines keep the button enabled and spend one of three shots per press. Once
        // ammo is 0 the slot is cleared, and further presses of that type do nothing.
        if((powerupnumber==3)&&(ammo>0))
        {
        Instantiate(rocket,GameObject.Find("cameratarget").transform.position,GameObject.Find("cameratarget").transform.rotation);
        ammo--;
        powerupname.guiText.text=""+ammo+" "+"Rockets";
        }
        
        if(powerupnumber==4)
        {
        (powerupsfx.GetComponent(typeof(AudioSource)) as AudioSource).clip=repairfx;
        // The stored setting is an integer, so the sound plays only when "sfx" is 1 or more.
        if(PlayerPrefs.GetInt("sfx")>0.5f)powerupsfx.audio.Play();
        GameObject.Find("Player").GetComponent<new_traki_control>().poweruprepair=true;
        PlayerPrefs.SetInt("activepowerup",0);
        guiTexture.texture=poweruptextures[0];
        powerupname.guiText.text=powerupnames[0];
        gomb.enabled=false;
        }
        if(powerupnumber==5&&ammo>0)
        {
        
        (powerupsfx.GetComponent(typeof(AudioSource)) as AudioSource).clip=minefx;
        if(PlayerPrefs.GetInt("sfx")>0.5f)powerupsfx.audio.Play();
        
        Instantiate(mine,GameObject.FindWithTag("mineposition").transform.position,GameObject.FindWithTag("mineposition").transform.rotation);
        ammo--;
        powerupname.guiText.text=""+ammo+" "+"Mines";
        }
        

        if(powerupnumber==6)
        {
        (powerupsfx.GetComponent(typeof(AudioSource)) as AudioSource).clip=lightningfx;
        if(PlayerPrefs.GetInt("sfx")>0.5f)powerupsfx.audio.Play();
        
        // The integer Random.Range excludes its maximum, so with 3 opponents the target is 1, 2 or
        // 3. If no object with that name is found, no damage is done, but the slot is still
        // cleared.
        randomellenfel=UnityEngine.Random.Range(1,ellenfelekszama+1);
        if(GameObject.Find("ellenfel"+randomellenfel))
        {
        Instantiate(villam,GameObject.Find("ellenfel"+randomellenfel).transform.position,GameObject.Find("ellenfel"+randomellenfel).transform.rotation);
        // Lightning removes 50 health from the chosen opponent.
        GameObject.Find("ellenfel"+randomellenfel).GetComponent<enemi_traktors>().health=GameObject.Find("ellenfel"+randomellenfel).GetComponent<enemi_traktors>().health-50;
        }
        PlayerPrefs.SetInt("activepowerup",0);
        guiTexture.texture=poweruptextures[0];
        powerupname.guiText.text=powerupnames[0];        
        gomb.enabled=false;
        }
        gomb.tapCount=0;
        timer=0;
        if(ammo==0)
        {
        PlayerPrefs.SetInt("activepowerup",0);
        guiTexture.texture=poweruptextures[0];
        powerupname.guiText.text=powerupnames[0];
        }
        
        }
        }
        
        
        // A refresh always refills three shots and re-enables the button, whatever the new
        // power-up type is.
        if(refresh==true)
        {
        (powerupsfx.GetComponent(typeof(AudioSource)) as AudioSource).clip=powerupfx;
        if(PlayerPrefs.GetInt("sfx")>0.5f)powerupsfx.audio.Play();
        powerupnumber=PlayerPrefs.GetInt("activepowerup");
        ammo=3;
        guiTexture.texture=poweruptextures[powerupnumber];
        powerupname.guiText.text=powerupnames[powerupnumber];
        gomb.enabled=true;
        refresh=false;
        gomb.tapCount=0;
        timer=0;
        
        }
        if(countingdown==true){
        countdown-=Time.deltaTime;

        // The power-up shown here can differ from the one that just ran, since activepowerup may
        // have changed during the countdown. The button is re-enabled only when that index is not
        // 0.
        if(countdown<0)
        {
                GameObject.Find("Player").GetComponent<new_traki_control>().resetpowerups=true;
        guiTexture.texture=poweruptextures[PlayerPrefs.GetInt("activepowerup")];
        powerupname.guiText.text=powerupnames[PlayerPrefs.GetInt("activepowerup")];   
        countingdown=false;
        if(PlayerPrefs.GetInt("activepowerup")!=0){gomb.enabled=true;}
        if(PlayerPrefs.GetInt("activepowerup")==0){gomb.enabled=false;}
        }
        
        // Rounded seconds are shown while more than one second remains, so 4.6 reads "5". Below
        // that, "1" stays until the countdown ends.
        if(countdown>1){
        countdownfordisplay=(int)Mathf.Round(countdown);
        powerupname.guiText.text=Mathf.Round(countdown)+"";
        }
        }
            }
        public virtual void Main() {
        }
    }
