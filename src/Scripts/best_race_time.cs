/*
 * Shows the race record stored in PlayerPrefs under the key raceidok as minutes:seconds, reading
 * it again every frame.
 */
using UnityEngine;

[System.Serializable]
public class best_race_time : MonoBehaviour
{
	public string raceidok="";
	
	public float minutes   ;
	public float seconds   ;
	public float fraction  ;
	public float osszido;
	
	private GUIText textfield ;
	
	public virtual void  Awake (){
		 textfield = (GUIText) GetComponent(typeof(GUIText));
	}
	 public virtual void  Start (){
		
	}
	public virtual void  Update (){
	
		 osszido = PlayerPrefs.GetFloat(raceidok);
		 // For 125.7 stored seconds, minutes is 2 and seconds is 5, shown as 02:05; a missing key
		 // reads 0 and shows 00:00.
		 minutes = Mathf.Floor(osszido / 60);
    	seconds = Mathf.Floor(osszido % 60);
    fraction = (osszido * 100) % 100;
    textfield.text = "Race Record: " + string.Format("{0:00}:{1:00}", minutes, seconds);
	}
}
