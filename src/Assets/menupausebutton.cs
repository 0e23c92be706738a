/*
 * Opens the pause menu when Escape, the Menu key or the on-screen pause joystick is used, and only
 * while the player's new_traki_control is enabled. Opening it hides the control and HUD objects.
 */
using UnityEngine;

[System.Serializable]
public class menupausebutton : MonoBehaviour {

public GameObject menu;
public Joystick pausebutton;
public GameObject controlobject;
public GameObject guiobject;
public GameObject guibottomobject;
public bool dead;


public virtual void  Awake (){
		pausebutton = (Joystick) gameObject.GetComponent(typeof(Joystick));
		if(menu)menu.SetActive(false);
	}
	
	public virtual void  Update (){
			if(menu)menu.SetActive(false);

			// The dead flag opens the menu and hides the controls like the pause path, but leaves
			// Time.timeScale unchanged. It clears itself, so this runs once per setting.
			if(dead){
			menu.SetActive(true);
			controlobject.SetActive(false);
			guibottomobject.SetActive(false);

			guiobject.SetActive(false);

			pausebutton.tapCount = 0;
			dead=false;
			}
	}
	
	public virtual void  FixedUpdate (){
		if(Input.GetKey(KeyCode.Escape) || Input.GetKeyDown (KeyCode.Menu) || pausebutton.tapCount > 0){
			if(!menu.active)if(((new_traki_control)(GameObject.Find("Player").GetComponent(typeof(new_traki_control)))).enabled){
			menu.SetActive(true);
			controlobject.SetActive(false);
			guibottomobject.SetActive(false);

			guiobject.SetActive(false);

			// Resetting tapCount stops one tap from counting twice.
			pausebutton.tapCount = 0;
			// Time is slowed almost to a stop. The main menu's play buttons set it back to 1.
			Time.timeScale=0.0001f;
			}
		}
}
public virtual void  Main (){}
}
