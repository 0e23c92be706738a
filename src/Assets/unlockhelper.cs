/*
 * Shows paged unlock help: a GUITexture displays the current page image and IMGUI buttons at three
 * quarters of screen height let the player flip pages. Clicking the caption button reopens
 * carselector with instantharvest set on its selectcar component, while BACK only reopens
 * carselector; both then deactivate this object. carselector has to be assigned in the inspector,
 * as nothing here looks it up.
 */
using UnityEngine;
	
[System.Serializable]
public class unlockhelper : MonoBehaviour{

	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	public GUISkin TrakiSkin;

	public GameObject carselector;
	public Texture[] lapok;
	public string[] lapszoveg;
	public int lapszam=0; // tudatjuk a holnapban vagyunk e
	
	
	
	public void Start (){
		
		// Each wider threshold overrides the last, e.g. width 1200 passes 1100 but not 1500 and
		// ends on TrakiSkin1280.
		TrakiSkin=TrakiSkin480;
		if(Screen.width>610)TrakiSkin=TrakiSkin800;
		if(Screen.width>910)TrakiSkin=TrakiSkin1024;
		if(Screen.width>1100)TrakiSkin=TrakiSkin1280;
		if(Screen.width>1500)TrakiSkin=TrakiSkin1920;
		if(Screen.width>2300)TrakiSkin=TrakiSkin2560;
		
		
		// Needs at least one page in lapok, or indexing fails.
		guiTexture.texture=lapok[lapszam];
	}
	
	public void OnGUI (){
				
		GUI.skin=TrakiSkin;
		GUI.color=Color.white;

			// With a single page the arrows are hidden, so lapszam stays 0.
			if(lapok.Length>1){
				if(GUI.Button(new Rect((Screen.width/2)-((Screen.width/4)),Screen.height-((Screen.height/8)*2),Screen.width/8,Screen.height/8),"<")){
					lapszam--;
					// Stepping back from page 0 wraps to the last page.
					if(lapszam<0)lapszam=lapok.Length-1;
				}
			
				if(GUI.Button(new Rect((Screen.width/2)+((Screen.width/8)),Screen.height-((Screen.height/8)*2),Screen.width/8,Screen.height/8),">")){
					lapszam++;
					// Stepping past the last page wraps to page 0.
					if(lapszam>lapok.Length-1)lapszam=0;
				}
			}

			// The caption comes from lapszoveg, so it needs an entry for every index of lapok.
			if(GUI.Button(new Rect((Screen.width/2)-((Screen.width/8)),Screen.height-((Screen.height/8)*2),Screen.width/4,Screen.height/8),lapszoveg[lapszam])){
				carselector.SetActive(true);
				carselector.GetComponent<selectcar>().instantharvest=true;
				gameObject.SetActive(false);
			}
		
			guiTexture.texture=lapok[lapszam];
		if(GUI.Button(new Rect(0,Screen.height-((Screen.height/8)*2),Screen.width/4,Screen.height/8),"BACK")){
			carselector.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
