/*
 * Resizes its GUITexture every frame using only the screen height. It becomes a square half the
 * height wide, shifted left by an eighth and down by a quarter of the height.
 */
using UnityEngine;

[System.Serializable]
public class gui_gumi : MonoBehaviour {

	public GameObject magam;
	// Update is called once per frame
	
	public int szelesseg;
	public int magassag;
	
	public  void Update () {
		
		szelesseg = Screen.width;
		magassag = Screen.height;
		
	// For example, a height of 800 gives a 400 by 400 inset at x -100, y -200.
	int insetwidth = magassag/2;
		
		// Rect is a struct, so pixelInset is read, changed and assigned back.
		Rect inset = guiTexture.pixelInset;
		inset.width = insetwidth;
		guiTexture.pixelInset = inset;
		
	int insetheight = magassag/2;
		inset = guiTexture.pixelInset;
		inset.height = insetheight;
		guiTexture.pixelInset = inset;
		
	int insetx = -(magassag/8);
		
		inset = guiTexture.pixelInset;
		inset.x = insetx;
		guiTexture.pixelInset = inset;
		
	int insety = -(magassag/4);
		inset = guiTexture.pixelInset;
		inset.y = insety;
		guiTexture.pixelInset = inset;
		
	}
}
