/*
 * A test panel that only appears in development builds and writes save values straight to
 * PlayerPrefs. Its buttons do a full reset to first-run defaults, unlock all vehicles, stages or
 * pimps, set hp to 100, and pick a random active power-up. Start chooses one of six GUI skins by
 * screen width, and OnGUI applies that skin before drawing the buttons. Outside debug builds this
 * script draws nothing and writes nothing.
 */
using UnityEngine;

[System.Serializable]
public class teszter : MonoBehaviour
{
	/// <summary>
	/// Six skins, one for each screen-width band; Start copies one of them into TrakiSkin.
	/// </summary>
	public GUISkin TrakiSkin480;
	public GUISkin TrakiSkin800;
	public GUISkin TrakiSkin1024;
	public GUISkin TrakiSkin1280;
	public GUISkin TrakiSkin1920;
	public GUISkin TrakiSkin2560;
	
	/// <summary>
	/// Holds the skin chosen in Start, which is applied to GUI.skin on every OnGUI pass; Start
	/// overwrites any value set in the Inspector.
	/// </summary>
	public GUISkin TrakiSkin;
	/// <summary>
	/// Runs once, so if the screen width changes later, the old skin stays.
	/// </summary>
	public virtual void  Start (){
		TrakiSkin = TrakiSkin480;
		// These are not else-ifs: each later strict test overrides the earlier ones, so the widest
		// band passed wins. A width of 1024 passes 610 and 910 but not 1100, so it gets
		// TrakiSkin1024; a width of exactly 1100 also gets TrakiSkin1024; a width of 480 keeps
		// TrakiSkin480.
		if(Screen.width  > 610) TrakiSkin = TrakiSkin800;
		if(Screen.width  > 910) TrakiSkin = TrakiSkin1024;
		if(Screen.width  > 1100) TrakiSkin = TrakiSkin1280;
		if(Screen.width  > 1500) TrakiSkin = TrakiSkin1920;
		if(Screen.width  > 2300) TrakiSkin = TrakiSkin2560;
	}
	
	public virtual void  OnGUI (){
		
		// Debug.isDebugBuild is true in the editor and in development builds, so release players
		// skip the whole panel.
		if (Debug.isDebugBuild) {
			
			GUI.skin = TrakiSkin;
			
			// Button rectangles use integer division of the screen size. At 800×480 this button
			// sits at x 30 (800/26), y 60, with size 200×60. The later left-column buttons move to
			// x 50 (800/16) and each steps down by another height/8.
			if (GUI.Button (new Rect (Screen.width  / 26, Screen.height  / 8, Screen.width  / 4, Screen.height  / 8), "First Start")) {
				// Resets the save to first-run values: no active power-up, raceunlocked set to 1,
				// and the tutorial flag at 0.
				PlayerPrefs.SetInt("activepowerup", 0);
				PlayerPrefs.SetInt("raceunlocked", 1);
				PlayerPrefs.SetInt("therewasatutorial", 0);
				// Races 0 to 24 all get the same high-score value, 360.
				PlayerPrefs.SetFloat("race0highscore", 360);
				PlayerPrefs.SetFloat("race1highscore", 360);
				PlayerPrefs.SetFloat("race2highscore", 360);
				PlayerPrefs.SetFloat("race3highscore", 360);
				PlayerPrefs.SetFloat("race4highscore", 360);
				PlayerPrefs.SetFloat("race5highscore", 360);
				PlayerPrefs.SetFloat("race6highscore", 360);
				PlayerPrefs.SetFloat("race7highscore", 360);
				PlayerPrefs.SetFloat("race8highscore", 360);
				PlayerPrefs.SetFloat("race9highscore", 360);
				PlayerPrefs.SetFloat("race10highscore", 360);
				PlayerPrefs.SetFloat("race11highscore", 360);
				PlayerPrefs.SetFloat("race12highscore", 360);
				PlayerPrefs.SetFloat("race13highscore", 360);
				PlayerPrefs.SetFloat("race14highscore", 360);
				PlayerPrefs.SetFloat("race15highscore", 360);
				PlayerPrefs.SetFloat("race16highscore", 360);
				PlayerPrefs.SetFloat("race17highscore", 360);
				PlayerPrefs.SetFloat("race18highscore", 360);
				PlayerPrefs.SetFloat("race19highscore", 360);
				PlayerPrefs.SetFloat("race20highscore", 360);
				PlayerPrefs.SetFloat("race21highscore", 360);
				PlayerPrefs.SetFloat("race22highscore", 360);
				PlayerPrefs.SetFloat("race23highscore", 360);
				PlayerPrefs.SetFloat("race24highscore", 360);
				// Only vehicle 0 stays unlocked and vehicles 1 to 20 are locked; the All car
				// button sets these same 21 keys to 1.
				PlayerPrefs.SetInt("vehicle0unlocked", 1);
				PlayerPrefs.SetInt("vehicle1unlocked", 0);
				PlayerPrefs.SetInt("vehicle2unlocked", 0);
				PlayerPrefs.SetInt("vehicle3unlocked", 0);
				PlayerPrefs.SetInt("vehicle4unlocked", 0);
				PlayerPrefs.SetInt("vehicle5unlocked", 0);
				PlayerPrefs.SetInt("vehicle6unlocked", 0);
				PlayerPrefs.SetInt("vehicle7unlocked", 0);
				PlayerPrefs.SetInt("vehicle8unlocked", 0);
				PlayerPrefs.SetInt("vehicle9unlocked", 0);
				PlayerPrefs.SetInt("vehicle10unlocked", 0);
				PlayerPrefs.SetInt("vehicle11unlocked", 0);
				PlayerPrefs.SetInt("vehicle12unlocked", 0);
				PlayerPrefs.SetInt("vehicle13unlocked", 0);
				PlayerPrefs.SetInt("vehicle14unlocked", 0);
				PlayerPrefs.SetInt("vehicle15unlocked", 0);
				PlayerPrefs.SetInt("vehicle16unlocked", 0);
				PlayerPrefs.SetInt("vehicle17unlocked", 0);
				PlayerPrefs.SetInt("vehicle18unlocked", 0);
				PlayerPrefs.SetInt("vehicle19unlocked", 0);
				PlayerPrefs.SetInt("vehicle20unlocked", 0);
				// Pimps 0 to 33 follow the same pattern, with only pimp 0 unlocked; these are the
				// 34 keys the All Pimp button sets to 1.
				PlayerPrefs.SetInt("pimp0unlocked", 1);
				PlayerPrefs.SetInt("pimp1unlocked", 0);
				PlayerPrefs.SetInt("pimp2unlocked", 0);
				PlayerPrefs.SetInt("pimp3unlocked", 0);
				PlayerPrefs.SetInt("pimp4unlocked", 0);
				PlayerPrefs.SetInt("pimp5unlocked", 0);
				PlayerPrefs.SetInt("pimp6unlocked", 0);
				PlayerPrefs.SetInt("pimp7unlocked", 0);
				PlayerPrefs.SetInt("pimp8unlocked", 0);
				PlayerPrefs.SetInt("pimp9unlocked", 0);
				PlayerPrefs.SetInt("pimp10unlocked", 0);
				PlayerPrefs.SetInt("pimp11unlocked", 0);
				PlayerPrefs.SetInt("pimp12unlocked", 0);
				PlayerPrefs.SetInt("pimp13unlocked", 0);
				PlayerPrefs.SetInt("pimp14unlocked", 0);
				PlayerPrefs.SetInt("pimp15unlocked", 0);
				PlayerPrefs.SetInt("pimp16unlocked", 0);
				PlayerPrefs.SetInt("pimp17unlocked", 0);
				PlayerPrefs.SetInt("pimp18unlocked", 0);
				PlayerPrefs.SetInt("pimp19unlocked", 0);
				PlayerPrefs.SetInt("pimp20unlocked", 0);
				PlayerPrefs.SetInt("pimp21unlocked", 0);
				PlayerPrefs.SetInt("pimp22unlocked", 0);
				PlayerPrefs.SetInt("pimp23unlocked", 0);
				PlayerPrefs.SetInt("pimp24unlocked", 0);
				PlayerPrefs.SetInt("pimp25unlocked", 0);
				PlayerPrefs.SetInt("pimp26unlocked", 0);
				PlayerPrefs.SetInt("pimp27unlocked", 0);
				PlayerPrefs.SetInt("pimp28unlocked", 0);
				PlayerPrefs.SetInt("pimp29unlocked", 0);
				PlayerPrefs.SetInt("pimp30unlocked", 0);
				PlayerPrefs.SetInt("pimp31unlocked", 0);
				PlayerPrefs.SetInt("pimp32unlocked", 0);
				PlayerPrefs.SetInt("pimp33unlocked", 0);
				// Current selections get defaults: hp 100, racename level11, vehicle 0, difficulty
				// 0, and ellenfelekszama 1.
				PlayerPrefs.SetInt("hp", 100);
				PlayerPrefs.SetString("racename", "level11");
				PlayerPrefs.SetInt("difficulty", 0);
				PlayerPrefs.SetInt("ellenfelekszama", 1);
				PlayerPrefs.SetInt("racetype", 1);   
				PlayerPrefs.SetInt("raceselected", 1);
				PlayerPrefs.SetInt("vehicle", 0);
				PlayerPrefs.SetInt("playerselectedvehicle", 0);
				// difficulty, ellenfelekszama, racetype and, below, therewasatutorial are written
				// a second time with the same values, so the stored result does not change.
				PlayerPrefs.SetInt("difficulty", 0);
				PlayerPrefs.SetInt("ellenfelekszama", 1);
				PlayerPrefs.SetInt("racetype", 1);   
				PlayerPrefs.SetInt("therewasatutorial", 0);
				// Option toggles default to 1, except hud, which is set to 0.
				PlayerPrefs.SetInt("waypoints", 1);
				PlayerPrefs.SetInt("lowpoly", 1);
				PlayerPrefs.SetInt("realtimeshadows", 1);
				PlayerPrefs.SetInt("music", 1);
				PlayerPrefs.SetInt("sfx", 1);
				PlayerPrefs.SetInt("tiretracks", 1);
				PlayerPrefs.SetInt("particles", 1);
				PlayerPrefs.SetInt("tiltcontrol", 1);
				PlayerPrefs.SetInt("hud", 0);
				PlayerPrefs.SetInt("trakishadows", 1);
				PlayerPrefs.SetInt("grass", 1);
				// Counters restart at 0, volume is a float set to 1, and firstrunnumber,
				// texturequality and racemode are set to 1.
				PlayerPrefs.SetInt("collectedpowerup", 0);
				PlayerPrefs.SetInt("unlockedvehiclesnumber", 0);
				PlayerPrefs.SetInt("pimpsunlocked", 0); 
				PlayerPrefs.SetInt("playwithpimps", 1); 
				PlayerPrefs.SetInt("playedxtimes", 0);
				PlayerPrefs.SetInt("deadxtimes", 0);
				PlayerPrefs.SetFloat("volume", 1); 
				PlayerPrefs.SetInt("firstrunnumber", 1);
				PlayerPrefs.SetInt("texturequality", 1);
				PlayerPrefs.SetInt("racemode", 1);
			}
			
			// Unlocks vehicles 0 to 20, the same keys the reset locks.
			if (GUI.Button (new Rect (Screen.width  / 16, Screen.height  / 8 + Screen.height  / 8, Screen.width  / 4, Screen.height  / 8), "All car")) {
				PlayerPrefs.SetInt("vehicle0unlocked", 1);
				PlayerPrefs.SetInt("vehicle1unlocked", 1);
				PlayerPrefs.SetInt("vehicle2unlocked", 1);
				PlayerPrefs.SetInt("vehicle3unlocked", 1);
				PlayerPrefs.SetInt("vehicle4unlocked", 1);
				PlayerPrefs.SetInt("vehicle5unlocked", 1);
				PlayerPrefs.SetInt("vehicle6unlocked", 1);
				PlayerPrefs.SetInt("vehicle7unlocked", 1);
				PlayerPrefs.SetInt("vehicle8unlocked", 1);
				PlayerPrefs.SetInt("vehicle9unlocked", 1);
				PlayerPrefs.SetInt("vehicle10unlocked", 1);
				PlayerPrefs.SetInt("vehicle11unlocked", 1);
				PlayerPrefs.SetInt("vehicle12unlocked", 1);
				PlayerPrefs.SetInt("vehicle13unlocked", 1);
				PlayerPrefs.SetInt("vehicle14unlocked", 1);
				PlayerPrefs.SetInt("vehicle15unlocked", 1);
				PlayerPrefs.SetInt("vehicle16unlocked", 1);
				PlayerPrefs.SetInt("vehicle17unlocked", 1);
				PlayerPrefs.SetInt("vehicle18unlocked", 1);
				PlayerPrefs.SetInt("vehicle19unlocked", 1);
				PlayerPrefs.SetInt("vehicle20unlocked", 1);
			}
			
			// Sets raceunlocked straight to 20; this is a single count, not per-race keys.
			if (GUI.Button (new Rect (Screen.width  / 16, Screen.height  / 8 + Screen.height  / 8+Screen.height  / 8, Screen.width  / 4, Screen.height  / 8), "All Stage"))PlayerPrefs.SetInt("raceunlocked", 20);
			
			if (GUI.Button (new Rect (Screen.width  / 16, Screen.height  / 8 + Screen.height  / 8+Screen.height  / 8+Screen.height  / 8, Screen.width  / 4, Screen.height  / 8), "All Pimp")) {
				PlayerPrefs.SetInt("pimp0unlocked", 1);
				PlayerPrefs.SetInt("pimp1unlocked", 1);
				PlayerPrefs.SetInt("pimp2unlocked", 1);
				PlayerPrefs.SetInt("pimp3unlocked", 1);
				PlayerPrefs.SetInt("pimp4unlocked", 1);
				PlayerPrefs.SetInt("pimp5unlocked", 1);
				PlayerPrefs.SetInt("pimp6unlocked", 1);
				PlayerPrefs.SetInt("pimp7unlocked", 1);
				PlayerPrefs.SetInt("pimp8unlocked", 1);
				PlayerPrefs.SetInt("pimp9unlocked", 1);
				PlayerPrefs.SetInt("pimp10unlocked", 1);
				PlayerPrefs.SetInt("pimp11unlocked", 1);
				PlayerPrefs.SetInt("pimp12unlocked", 1);
				PlayerPrefs.SetInt("pimp13unlocked", 1);
				PlayerPrefs.SetInt("pimp14unlocked", 1);
				PlayerPrefs.SetInt("pimp15unlocked", 1);
				PlayerPrefs.SetInt("pimp16unlocked", 1);
				PlayerPrefs.SetInt("pimp17unlocked", 1);
				PlayerPrefs.SetInt("pimp18unlocked", 1);
				PlayerPrefs.SetInt("pimp19unlocked", 1);
				PlayerPrefs.SetInt("pimp20unlocked", 1);
				PlayerPrefs.SetInt("pimp21unlocked", 1);
				PlayerPrefs.SetInt("pimp22unlocked", 1);
				PlayerPrefs.SetInt("pimp23unlocked", 1);
				PlayerPrefs.SetInt("pimp24unlocked", 1);
				PlayerPrefs.SetInt("pimp25unlocked", 1);
				PlayerPrefs.SetInt("pimp26unlocked", 1);
				PlayerPrefs.SetInt("pimp27unlocked", 1);
				PlayerPrefs.SetInt("pimp28unlocked", 1);
				PlayerPrefs.SetInt("pimp29unlocked", 1);
				PlayerPrefs.SetInt("pimp30unlocked", 1);
				PlayerPrefs.SetInt("pimp31unlocked", 1);
				PlayerPrefs.SetInt("pimp32unlocked", 1);
				PlayerPrefs.SetInt("pimp33unlocked", 1);
			}
			
			// Right column: x is 3*(width/4) - width/16, so at 800 wide the buttons start at 550
			// and, being 200 wide, end at 750. Max HP writes the same hp value of 100 that the
			// reset uses.
			if (GUI.Button (new Rect (3 * (Screen.width  / 4) - Screen.width  / 16, Screen.height  / 8, Screen.width  / 4, Screen.height  / 8), "Max HP"))PlayerPrefs.SetInt("hp",100);
			// Random.Range with int arguments excludes the upper bound, so activepowerup becomes 1
			// to 6 and never 0, the value the reset uses.
			if (GUI.Button (new Rect (3 * (Screen.width  / 4) - Screen.width  / 16, Screen.height  / 8 + Screen.height  / 8, Screen.width  / 4, Screen.height  / 8), "Random PowerUp"))	PlayerPrefs.SetInt("activepowerup",Random.Range (1, 7));
		}
	}
}
