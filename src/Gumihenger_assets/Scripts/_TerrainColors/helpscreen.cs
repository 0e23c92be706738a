/*
 * Pages through a set of help images, putting each page's texture on this object's GUITexture and
 * its caption on a button. Start picks the GUISkin that fits the screen width. OnGUI draws arrows
 * that wrap the page index, and a BACK button that saves the "therewasatutorial" flag, turns the
 * options object on and this one off. lapok and lapszoveg share the index lapszam, so lapszoveg
 * needs at least as many entries as lapok.
 */
using UnityEngine;

[System.Serializable]
public class helpscreen : MonoBehaviour {

	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;
	
	public GameObject options;
	
	public Texture[] lapok;
	public string[] lapszoveg;
	public int lapszam;
	
	public void Start (){
		
		TrakiSkin = TrakiSkin480;
		// The width checks climb in order, so the last one passed wins; a width of 1200 passes
		// 610, 910 and 1100 and gets TrakiSkin1280.
		if(Screen.width > 610) TrakiSkin = TrakiSkin800;
		if(Screen.width > 910) TrakiSkin = TrakiSkin1024;
		if(Screen.width > 1100) TrakiSkin = TrakiSkin1280;
		if(Screen.width > 1500) TrakiSkin = TrakiSkin1920;
		if(Screen.width > 2300) TrakiSkin = TrakiSkin2560;
		
		guiTexture.texture = lapok[lapszam];
	}
	
	//menukeszites
	public void OnGUI (){
		
		GUI.skin = TrakiSkin;
		//keret
		GUI.color = Color.white;
		
	//ennek a felso menunek a meretei a helyei
		if(lapok.Length > 1){
		if(GUI.Button( new Rect(Screen.width/2 - Screen.width/4, Screen.height - Screen.height/8 * 2,  Screen.width /8,  Screen.height/8), "<")){
			
			lapszam--;
			// Going back from page 0 wraps to the last page.
			if(lapszam < 0) lapszam = lapok.Length-1;
		}
		
		if(GUI.Button( new Rect(Screen.width/2 + Screen.width/8, Screen.height - Screen.height/8 * 2,  Screen.width /8,  Screen.height/8), ">")){
			
			lapszam++;
			if(lapszam > lapok.Length-1) lapszam = 0;
		}
		
		}
		
		GUI.Button( new Rect(Screen.width/2 - Screen.width/8, Screen.height - Screen.height/8 * 2,  Screen.width /4,  Screen.height/8), lapszoveg[lapszam]);
		
		
		guiTexture.texture = lapok[lapszam];
		
		if(GUI.Button( new Rect(0, Screen.height - Screen.height/8 * 2,  Screen.width /4,  Screen.height/8), "BACK")){
			
			PlayerPrefs.SetInt("therewasatutorial", 1);
			
			options.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
