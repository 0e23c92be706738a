/*
 * Shows the lap record stored in PlayerPrefs under the key lapidok as minutes:seconds, reading it
 * again every frame.
 */
using UnityEngine;

[System.Serializable]
public class best_lap_time : MonoBehaviour
{
	public string lapidok="";
	
	public float minutes   ;
	public float seconds   ;
	public float fraction  ;
	public float bestlap;
	
	private GUIText textfield ;
	
	public virtual void  Awake (){
		 textfield = (GUIText) GetComponent(typeof(GUIText));
	}
	 public virtual void  Start (){
		
	}
	public virtual void  Update (){
	
		 bestlap = PlayerPrefs.GetFloat(lapidok);
		 // For 125.7 stored seconds, minutes is 2 and seconds is 5, shown as 02:05; a missing key
		 // reads 0 and shows 00:00.
		 minutes = Mathf.Floor(bestlap / 60);
    	seconds = Mathf.Floor(bestlap % 60);
    fraction = (bestlap * 100) % 100;
    textfield.text = "Lap Record: " + string.Format("{0:00}:{1:00}", minutes, seconds);
	}
}
