/*
 * Draws a START button that shows mainmenu and hides this menu. Update does the same once
 * PlayerPrefs gamestarted is 1, and Escape quits the application.
 */
using UnityEngine;

[System.Serializable]
public class startmenu : MonoBehaviour {

public GUISkin TrakiSkin480;  
public GUISkin TrakiSkin800;
public GUISkin TrakiSkin1024;
public GUISkin TrakiSkin1280;
public GUISkin TrakiSkin1920;
public GUISkin TrakiSkin2560;
public GUISkin TrakiSkin;

public GameObject mainmenu;
public GameObject logo;

	  public AudioClip[] myMusic;
      public float inGameVolume =1.0f;
	
	void  OnGUI (){
	GUI.skin = TrakiSkin;  
	GUI.color = Color.yellow;  
		
		GUI.color = Color.white;
	GUI.contentColor = Color.green;	
		

		
		
		// Integer division shapes the rect: on an 800x480 screen, x is 400-100=300, y is
		// 480-60*2.7=318, and the size is 200x60.
		if (GUI.Button(new Rect(Screen.width/2 - Screen.width/8 , Screen.height-Screen.height/8*2.7f, Screen.width/4, Screen.height/8), "START")) {
			mainmenu.SetActive (true);
			gameObject.SetActive (false);
			}
	}

	void Update () {

		if (Input.GetKey(KeyCode.Escape)) Application.Quit();
		if (PlayerPrefs.GetInt("gamestarted")==1){
			mainmenu.SetActive (true);
			gameObject.SetActive (false);
		}
	}
	
  /// <summary>
  /// Random.Range with int bounds excludes the maximum, so the index runs from 0 to
  /// myMusic.Length-1.
  /// </summary>
  void playRandomMusic( )
    {
    var musics = myMusic.Length;
    var startplaying = Random.Range(0,musics);
    
    GameObject.Find("Camera").audio.clip = myMusic[startplaying];

    GameObject.Find("Camera").audio.Play();
    
    }
			     
}
