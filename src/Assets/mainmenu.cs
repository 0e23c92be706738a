/*
 * Draws the main menu with immediate-mode GUI, lets the player pick one of four modes saved as an
 * int under the racemode PlayerPrefs key, and moves to other panels by activating one GameObject
 * and deactivating its own. Start restores the saved mode, picks a GUI skin from the screen width
 * and may skip straight to level selection. OnGUI redraws everything each frame, so all button
 * clicks are handled there. Update handles Escape and the exploring flag. Manager objects found by
 * name are messaged only when they exist.
 */
using UnityEngine;

[System.Serializable]
public class mainmenu : MonoBehaviour {
public GUISkin TrakiSkin480;
public GUISkin TrakiSkin800;
public GUISkin TrakiSkin1024;
public GUISkin TrakiSkin1280;
public GUISkin TrakiSkin1920;
public GUISkin TrakiSkin2560;
public GUISkin TrakiSkin;
public GameObject options;
public GameObject startmenu;
public GameObject levelselect;
public GameObject carselect;
public GameObject racelauncher;
public GameObject quit;
private string[] racemodetext;
private string qracetext="TAP FOR INSTANT PLAY \n \n Are you in a hurry? Ride any of the tractors on any tracks. \n It's a random suprise each time! \n \n";
private string careertext="JOIN THE RACING SERIES! \n \n Want to get faster and be a better Farm Racing Driver? \n Start your career here! Unlock new tracks, tractors and \n racing modes as you proceed.";
private string practicetext="MASTER YOUR SKILLS \n \n Repair tractor damages and prepare for races here. Harvest power-ups, discover suprise unlocks while exploring around in this free drive.\n";
private string premiumtext="UNLOCK ALL!\n \n Unlock all game content and better graphics easily. No more ads, no more locked stuff... \n Just pure fun! \n \n";
/// <summary>
/// 0 is quick race, 1 career, 2 harvest and 3 unlock all. Any other value draws no description and
/// no action button. Each change is written back to PlayerPrefs so the choice survives reloads.
/// </summary>
public int racemode;
public int veletlen;
/// <summary>
/// When set from outside, the next Update switches to harvest mode and opens level selection, then
/// clears itself so it fires only once.
/// </summary>
public bool exploring;
public bool back;
string levelnametemp;

	public virtual void  Start (){
		
	if(GameObject.Find("AD_Manager")) GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("Show");
		
	if(GameObject.Find("TR_Manager")) GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("InterstitialCalled", "MainMenu");
		
		racemode=PlayerPrefs.GetInt("racemode");
		// Later checks overwrite earlier ones, so the largest threshold passed wins. A 1280-wide
		// screen passes 610, 910 and 1100 but not 1500, so it ends on TrakiSkin1280. A width of
		// exactly 610 stays on TrakiSkin480.
		if(Screen.width<=610) TrakiSkin=TrakiSkin480;
		if(Screen.width>610) TrakiSkin=TrakiSkin800;
		if(Screen.width>910) TrakiSkin=TrakiSkin1024;
		if(Screen.width>1100) TrakiSkin=TrakiSkin1280;
		if(Screen.width>1500) TrakiSkin=TrakiSkin1920;
		if(Screen.width>2300) TrakiSkin=TrakiSkin2560;
		
		// The int overload of Random.Range excludes its upper bound, so with ten race names this
		// yields a value from 1 to 8.
		veletlen=Random.Range(1, ((selectrace)levelselect.GetComponent(typeof(selectrace))).racename.Length-1);
		
		// A career player who has already started the game skips this menu and lands on level
		// selection.
		if (PlayerPrefs.GetInt("racemode")==1 && PlayerPrefs.GetInt("gamestarted") == 1){
			levelselect.SetActive(true);
			gameObject.SetActive(false);
		}
	}
	
	public virtual void  Update (){
	// Escape swaps this menu for the quit panel.
	if(Input.GetKeyDown(KeyCode.Escape)){
		quit.SetActive(true);
		gameObject.SetActive(false);
		}
		
		if(exploring){
			PlayerPrefs.SetInt("racemode",2);
			levelselect.SetActive(true);
			levelselect.SendMessage("Harvest");
			exploring=false;
			gameObject.SetActive(false);
			}
	}
	
	public virtual void  OnGUI (){
	GUI.skin=TrakiSkin;
	GUI.color=Color.white;
	
	// Screen sizes are ints, so every division here truncates. At 1280x720 the right box starts at
	// x 640, y 36 and is 586 wide (640-36-18) and 576 tall (720-144). The left box starts at x 64
	// and is 558 wide.
	GUI.Box(new Rect(Screen.width/2,Screen.height/20,Screen.width/2-Screen.height/20-Screen.height/20/2,Screen.height-Screen.height/20*4), " ");
	GUI.Box(new Rect(Screen.width/20,Screen.height/20,Screen.width/2-Screen.width/20-Screen.height/20/2,Screen.height-Screen.height/20*4), " ");
	
	GUI.contentColor=Color.green;
	GUI.Button(new Rect(Screen.width/2-Screen.width/8,Screen.height/64,Screen.width/4,Screen.height/8), "MAIN MENU");
	GUI.contentColor=Color.white;
	GUI.color=Color.white;
	//racemode text
	if(racemode==0){
			GUI.color=Color.black;
			GUI.Label(new Rect(Screen.width/2+Screen.width/16+1,Screen.height/20+Screen.height/20*1+1,Screen.width/3+1,Screen.height/4+Screen.height/8+1),qracetext);
			
			GUI.color=Color.white;
			GUI.Label(new Rect(Screen.width/2+Screen.width/16,Screen.height/20+Screen.height/20*1,Screen.width/3,Screen.height/4+Screen.height/8),qracetext);
		}
	if(racemode==1){
			GUI.color=Color.black;
			GUI.Label(new Rect(Screen.width/2+Screen.width/16+1,Screen.height/20+Screen.height/20*1+1,Screen.width/3+1,Screen.height/4+Screen.height/8+1),careertext);
		
			GUI.color=Color.white;
			GUI.Label(new Rect(Screen.width/2+Screen.width/16,Screen.height/20+Screen.height/20*1,Screen.width/3,Screen.height/4+Screen.height/8),careertext);
		}
	if(racemode==2){
			GUI.color=Color.black;
			GUI.Label(new Rect(Screen.width/2+Screen.width/16+1,Screen.height/20+Screen.height/20*1+1,Screen.width/3+1,Screen.height/4+Screen.height/8+1),practicetext);
			
			GUI.color=Color.white;
			GUI.Label(new Rect(Screen.width/2+Screen.width/16,Screen.height/20+Screen.height/20*1,Screen.width/3,Screen.height/4+Screen.height/8),practicetext);
		}
	if(racemode==3){
			GUI.color=Color.black;
			GUI.Label(new Rect(Screen.width/2+Screen.width/16+1,Screen.height/20+Screen.height/20*1+1,Screen.width/3+1,Screen.height/4+Screen.height/8+1),premiumtext);
			
			GUI.color=Color.white;
			GUI.Label(new Rect(Screen.width/2+Screen.width/16,Screen.height/20+Screen.height/20*1,Screen.width/3,Screen.height/4+Screen.height/8),premiumtext);
		}
//racemode Qrace
	if(racemode!=0){GUI.color=Color.white;GUI.contentColor=Color.white;}else{GUI.color=Color.white;GUI.contentColor=Color.green;}
	// Mode buttons form a left column, each height/10 tall, with tops at 3, 5, 7 and 9 twentieths
	// of the height: Harvest first, then Career, Quick Race and Unlock All.
	if(GUI.Button(new Rect(Screen.width/32*4.5f,Screen.height/20+Screen.height/20*6,Screen.width/32*8,Screen.height/10),"QUICK RACE")){
		racemode=0;
		PlayerPrefs.SetInt("racemode",racemode);
		}
//racemode career
	if(racemode!=1){GUI.color=Color.white;GUI.contentColor=Color.white;}else{GUI.color=Color.white;GUI.contentColor=Color.green;}
	if(GUI.Button(new Rect(Screen.width/32*4.5f,Screen.height/20+Screen.height/20*4,Screen.width/32*8,Screen.height/10),"CAREER")){
		racemode=1;
		PlayerPrefs.SetInt("racemode",racemode);
		}
//racemode harvest
	if(racemode!=2){GUI.color=Color.white;GUI.contentColor=Color.white;}else{GUI.color=Color.white;GUI.contentColor=Color.green;}
	if(GUI.Button(new Rect(Screen.width/32*4.5f,Screen.height/20+Screen.height/20*2,Screen.width/32*8,Screen.height/10),"HARVEST")){
		racemode=2;
		PlayerPrefs.SetInt("racemode",racemode);
		}
//racemode pro
	if(PlayerPrefs.GetInt("AmazonBuild")!=1 && PlayerPrefs.GetInt("PremiumVersion")!=1){
	if(racemode!=3){GUI.color=Color.white;GUI.contentColor=Color.cyan;}else{GUI.color=Color.white;GUI.contentColor=Color.green;}
	if(GUI.Button(new Rect(Screen.width/32*4.5f,Screen.height/20+Screen.height/20*8,Screen.width/32*8,Screen.height/10),"UNLOCK ALL")){
		racemode=3;
		PlayerPrefs.SetInt("racemode",racemode);
		}
	}

	//cheats
		GUI.color=Color.white;
		GUI.contentColor=Color.white;
		// Only debug builds get this button. It clears gamestarted and returns to the start menu.
		if(Debug.isDebugBuild)if(GUI.Button(new Rect(0,Screen.height-Screen.height/5*2,Screen.width/4,Screen.height/8), "CHEATS")){
			PlayerPrefs.SetInt("gamestarted",0);
			startmenu.SetActive(true);
			gameObject.SetActive(false);
		}
//options button
		if(GUI.Button(new Rect(Screen.width/2-Screen.width/8,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8), "OPTIONS")){
			options.SetActive(true);
			gameObject.SetActive(false);
		}
//play button
    	if(racemode==0){
    		if(GUI.Button(new Rect(Screen.width/2+Screen.width/4,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8), "RACE")){
    			// Time.timeScale is reset to normal because the pause menu lowers it to almost
    			// zero.
    			Time.timeScale=1;
    			if(GameObject.Find("TR_Manager")) GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("GameModeSelected","QuickRace");
    			levelselect.SetActive(true);
				levelselect.SendMessage("Randomlevel");
				gameObject.SetActive(false);
    		}
    	}
//next careermode
    	if(racemode==1){
    		if(GUI.Button(new Rect(Screen.width/2+Screen.width/4,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8), "NEXT")){
    			if(GameObject.Find("TR_Manager")) GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("GameModeSelected","Career");
    			levelselect.SetActive(true);
    			// The saved race index is used as an object name, so raceselected 3 looks up the
    			// object named "3" and flags it as selected. GameObject.Find only returns active
    			// objects, so that object must be active when this runs.
    			levelnametemp=PlayerPrefs.GetInt("raceselected").ToString();
    			((levelseelctbuttons)(GameObject.Find(levelnametemp).GetComponent(typeof(levelseelctbuttons)))).selectthis=true;
				gameObject.SetActive(false);
    		}
    	}
//harvest mode button
    	if(racemode==2){
    		if(GUI.Button(new Rect(Screen.width/2+Screen.width/4,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8), "COLLECT")){
    			Time.timeScale=1;
    			if(GameObject.Find("TR_Manager")) GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("GameModeSelected","Harvest");
    			levelselect.SetActive(true);
				levelselect.SendMessage("Harvest");
				gameObject.SetActive(false);
    		}
    	}
//UNLOCK ALL mode button
    	if(racemode==3){
    	GUI.contentColor=Color.cyan;
    		if(GUI.Button(new Rect(Screen.width/2+Screen.width/4,Screen.height-Screen.height/8*2,Screen.width/4,Screen.height/8), "UNLOCK")){
    			// Opens the store page and reports the choice, but leaves this menu active.
    			Application.OpenURL ("market://details?id=com.renlavio.cfrhp");
    			if(GameObject.Find("TR_Manager")) GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("GameModeSelected","UnlockAll");
    		}
    	}
}
/// <summary>
/// Switches the menu back to career mode and saves that choice.
/// </summary>
public virtual void  Back (){
racemode=1;
	PlayerPrefs.SetInt("racemode",racemode);
}
public virtual void  Main (){}
}
