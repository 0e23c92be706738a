using UnityEngine;

[System.Serializable]
public class gui_startzaszlo : MonoBehaviour {
	//itt van a start zaszlo vezerlese, meretezese
	public GameObject magam;
	
	public int szelesseg;
	public int magassag;
	public float szazalek = 10; 
	// Update is called once per frame
	public  void Update () {
		
		szelesseg = Screen.width;
		magassag = Screen.height;
		// arany is szazalek/100, so 10 gives 0.1.
		float arany = 1/(100/szazalek);
		
	// At a width of 1280 this gives 256x128, placed at x 960 from the bottom-left.
	float insetwidth = szelesseg*arany*2;
		
		Rect inset = guiTexture.pixelInset;
		inset.width = insetwidth;
		guiTexture.pixelInset = inset;
		
	float insetheight = szelesseg*arany;
		inset = guiTexture.pixelInset;
		inset.height = insetheight;
		guiTexture.pixelInset = inset;
			
		// poziciok a bal alsoarbol
		int insetx = szelesseg - szelesseg/4;
		inset = guiTexture.pixelInset;
		inset.x = insetx;
		guiTexture.pixelInset = inset;
		
		int insety = 0;
		inset = guiTexture.pixelInset;
		inset.y = insety;
		guiTexture.pixelInset = inset;
		// utantomoter magatol
		magam.GetComponent<gui_startzaszlo>().enabled = false;
		
	}
}
