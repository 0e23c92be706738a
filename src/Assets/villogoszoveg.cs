/*
 * Pulses the alpha of szoveg up and down without stopping. Alpha rises and falls by
 * Time.deltaTime, so each direction takes about one second.
 */
using UnityEngine;

[System.Serializable]
public class villogoszoveg : MonoBehaviour {
	public GUIText szoveg;
	public bool fel=true;
	public bool le=false;
	
	public void Start () {
		
	}
	
	public void Update () {
		if(fel){
			if(szoveg.color.a<1)szoveg.color=new Color(szoveg.color.r,szoveg.color.g,szoveg.color.b,szoveg.color.a+Time.deltaTime);
			// Reaching full opacity flips fel off and le on; the same frame's le block then starts
			// fading down.
			if(szoveg.color.a>=1){fel=false;le=true;}
		}
		if(le){
			if(szoveg.color.a>0)szoveg.color=new Color(szoveg.color.r,szoveg.color.g,szoveg.color.b,szoveg.color.a-Time.deltaTime);
			if(szoveg.color.a<=0){le=false;fel=true;}
		}
	}
}
