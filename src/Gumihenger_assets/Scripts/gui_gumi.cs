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
		
	int a = magassag/2;
		
		Rect inset = guiTexture.pixelInset;
		inset.width = a;
		guiTexture.pixelInset = inset;
		
	int b = magassag/2;
		inset = guiTexture.pixelInset;
		inset.height = b;
		guiTexture.pixelInset = inset;
		
	int d = -(magassag/8);
		
		inset = guiTexture.pixelInset;
		inset.x = d;
		guiTexture.pixelInset = inset;
		
	int e = -(magassag/4);
		inset = guiTexture.pixelInset;
		inset.y = e;
		guiTexture.pixelInset = inset;
		
	}
}
