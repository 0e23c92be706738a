/*
 * Shows a health percentage in a GUIText with a background tint that turns redder as the value
 * drops. Awake reads the value from the PlayerPrefs key "hp" and caches the text component. Update
 * then recolors both each frame and writes the number followed by the szazalek suffix.
 */
using UnityEngine;

[System.Serializable]
public class healthgui : MonoBehaviour {
	//itt van a health gui vezerlese, meretezese
	private GUIText textfield;
	public GUITexture background;
	public string szazalek = "%";
	public int healthszazalek = 100;
	
	
	// allit a gui-n
	public  void  Awake (){
		healthszazalek = PlayerPrefs.GetInt("hp");
		textfield = (GUIText) GetComponent(typeof(GUIText));
		// A saved value of zero or below, which includes an unsaved key because GetInt then
		// returns 0, is raised to 20.
		if(healthszazalek <= 0){
			healthszazalek = 20;
			background.color = new Color(0.25f, 0, 0, 0.25f); //vorosre vesragitja ezt ha nagyon kicsi
			textfield.color = new Color(1, 1, 1 ,1);
		}
	}
	
	// a beallitasok szerint valtozik a kep
	public  GUIText Update (){
					
		if  (healthszazalek > 80) {
			background.color = new Color(0f, 0.5f, 0, 0.25f);
			textfield.color = new Color(1, 1, 1 ,1);
			
		}
		if (healthszazalek <= 80) {
			background.color = new Color(0.25f, 0.5f, 0.25f, 0.25f);
			textfield.color = new Color(1, 1, 1 ,1);
		}
		// These checks are separate ifs, not else-if, so each lower threshold overwrites the
		// colors set above it; for example 35 passes the 80, 60 and 40 checks and ends with the 40
		// tint.
		if (healthszazalek <= 60) {
			background.color = new Color(0.5f, 0.5f, 0.5f, 0.25f);
			textfield.color = new Color(1, 1, 1 ,1);
		}
		if (healthszazalek <= 40) {
			background.color = new Color(0.5f, 0.25f, 0, 0.25f);
			textfield.color = new Color(1, 1, 15 ,1);
		}
		if (healthszazalek <= 20) {
			background.color = new Color(0.5f, 0f, 0f, 0.25f);
			textfield.color = new Color(1, 1, 1 ,1);
		}
		if (healthszazalek == 0) {
			background.color = new Color(0.25f, 0, 0, 0.25f);
			textfield.color = new Color(1, 1, 1 ,1);
		}
		// Negative values are clamped to 0 here, so the text never shows a minus sign.
		if (healthszazalek <= 0) {
			healthszazalek = 0;
			background.color = new Color(0.25f, 0, 0, 0.25f); //vorosre vesragitja ezt ha nagyon kicsi
			textfield.color = new Color(1, 1, 1 ,1);
		}
		
		// a gui allitasa
		textfield.text = healthszazalek +szazalek;
		
		return textfield;
	}
}
