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
		float mx = 1/(100/szazalek);
		
	float ax = szelesseg*mx*2;
		
		Rect inset = guiTexture.pixelInset;
		inset.width = ax;
		guiTexture.pixelInset = inset;
		
	float h = szelesseg*mx;
		inset = guiTexture.pixelInset;
		inset.height = h;
		guiTexture.pixelInset = inset;
			
		// poziciok a bal alsoarbol
		int ay = szelesseg - szelesseg/4;
		inset = guiTexture.pixelInset;
		inset.x = ay;
		guiTexture.pixelInset = inset;
		
		int m = 0;
		inset = guiTexture.pixelInset;
		inset.y = m;
		guiTexture.pixelInset = inset;
		// utantomoter magatol
		magam.GetComponent<gui_startzaszlo>().enabled = false;
		
	}
}
