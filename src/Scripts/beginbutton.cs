/*
 * Draws the main menu with immediate-mode GUI. The Play and Settings buttons show their panels and
 * leave the main menu, and BACK hides both panels and returns to it. The skin is chosen once in
 * Awake from the screen width.
 */
using UnityEngine;

[System.Serializable]
public class beginbutton : MonoBehaviour
{
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
   public GUISkin TrakiSkin1920;
   public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;
	
	public GameObject selectscreen;
	public bool selectscreenlatszik;
	public GameObject settings;
	public bool settingslatszik;

	public bool fomenu=true;
	
	public virtual void  Awake (){
		TrakiSkin = TrakiSkin480;
		// The checks go from smallest to largest and each later match overrides the earlier one,
		// so a width of 1200 ends on TrakiSkin1280, while 610 or less keeps TrakiSkin480.
		if(Screen.width > 610) TrakiSkin = TrakiSkin800;
		if(Screen.width > 910) TrakiSkin = TrakiSkin1024;
		if(Screen.width > 1100) TrakiSkin = TrakiSkin1280;
        	if(Screen.width > 1500) TrakiSkin = TrakiSkin1920;
        	if(Screen.width > 2300) TrakiSkin = TrakiSkin2560;
	}
	
	public virtual void  OnGUI (){
		GUI.skin = TrakiSkin;
		if(fomenu == true){
		if(selectscreenlatszik == false)
		if (GUI.Button(new Rect(Screen.width/2-Screen.width/8, Screen.height -Screen.height/8*4, Screen.width/4, Screen.height/8), "Play")) {
			selectscreen.SetActive(true);
			fomenu = false;
			
		}
		if(settingslatszik == false)
		if (GUI.Button(new Rect(Screen.width/2-Screen.width/8, Screen.height -Screen.height/8*3, Screen.width/4, Screen.height/8), "Settings")) {
			this.settings.SetActive(true);
			fomenu = false;
			
		}
		}
		// This is a separate if, not an else, so BACK is drawn in the same OnGUI pass in which
		// Play or Settings cleared fomenu.
		if(fomenu == false)
		if (GUI.Button(new Rect(Screen.width/2-Screen.width/8, Screen.height -Screen.height/8*2, Screen.width/4, Screen.height/8), "BACK")) {
			selectscreen.SetActive(false);
			this.settings.SetActive(false);
			fomenu = true;
			}
	}
	
	public virtual void  Update (){
	}
}
