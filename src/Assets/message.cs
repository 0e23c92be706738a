/*
 * Animates an on-screen message made of a GUITexture background and a GUIText. Setting refresh, or
 * setting refreshunlockstart for a five-second delay, snaps both into place. Update then fades
 * them until each resets itself.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class message : MonoBehaviour {
public Texture szivarvany;
public GameObject hatterobjekt;
public GUITexture hatter;
public GUIText szoveg;
public bool refresh;
public bool refreshunlock;
public bool refreshunlockstart;
public bool textfade;
public bool hatterrefresh;

public virtual void  Start (){
	szoveg.text=string.Empty;
	// The resting state is a half-transparent background and fully opaque, empty text.
	Color bgcolor=hatter.color; bgcolor.a=0.5f; hatter.color=bgcolor;
	Color textcolor=szoveg.color; textcolor.a=1; szoveg.color=textcolor;
}
public virtual void  Update (){
	if(refresh){
		// Neither setup path writes the text, so whatever text is present when the flag is set is
		// shown.
		hatter.texture=szivarvany;
		szoveg.transform.localScale=new Vector3(0.32f,0.48f,0);
		hatterobjekt.transform.localScale=new Vector3(0.4f,0.8f,0);
		Color textcolor=szoveg.color; textcolor.a=0.5f; szoveg.color=textcolor;
		Color bgcolor=hatter.color; bgcolor.a=1; hatter.color=bgcolor;
		Vector3 bgposition=hatterobjekt.transform.position; bgposition.y=0.5f; hatterobjekt.transform.position=bgposition; hatterrefresh=true;
		textfade=true;
		refresh=false;
	}
	// The coroutine clears refreshunlockstart before its first yield, so only one coroutine starts
	// per setting.
	if(refreshunlockstart) StartCoroutine(waitabit());
	
	if(refreshunlock){
		hatter.texture=szivarvany;
		szoveg.transform.localScale=new Vector3(0.32f,0.48f,0);
		hatterobjekt.transform.localScale=new Vector3(0.4f,0.8f,0);
		Color textcolor=szoveg.color; textcolor.a=0.5f; szoveg.color=textcolor;
		Color bgcolor=hatter.color; bgcolor.a=1; hatter.color=bgcolor;
		Vector3 bgposition=hatterobjekt.transform.position; bgposition.y=0.5f; hatterobjekt.transform.position=bgposition; hatterrefresh=true;
		textfade=true;
		refreshunlock=false;
	}
	
		if(hatterrefresh){
			// The background sinks 0.2 viewport units per second from y 0.5, so it drops below 0
			// after about 2.5 seconds and then resets to its resting state. The 0.99 scale factor
			// applies per frame, so the shrink depends on frame rate.
			Vector3 bgposition=hatterobjekt.transform.position; bgposition.y-=Time.deltaTime*0.2f; hatterobjekt.transform.position=bgposition; 
			hatterobjekt.transform.localScale=hatterobjekt.transform.localScale*0.99f;
			Color bgcolor=hatter.color; bgcolor.a-=Time.deltaTime*0.15f; hatter.color=bgcolor;
			if(hatterobjekt.transform.position.y<0){
				hatter.texture=null;
				bgposition=hatterobjekt.transform.position; bgposition.y=0.5f; hatterobjekt.transform.position=bgposition; hatterobjekt.transform.localScale=new Vector3(0.4f,0.8f,0);
				bgcolor=hatter.color; bgcolor.a=0.5f; hatter.color=bgcolor;
				hatterrefresh=false;
			}
	}
	
	if(textfade){
		szoveg.transform.localScale=szoveg.transform.localScale*1.001f;
		// Alpha starts at 0.5 and falls 0.2 per second, so the text clears after about 2.5
		// seconds. It then gets back full alpha and an empty string.
		Color textcolor=szoveg.color; textcolor.a-=Time.deltaTime*0.2f; szoveg.color=textcolor;
			if(szoveg.color.a<0.001f){
				szoveg.transform.localScale=new Vector3(0.32f,0.48f,0);
				textcolor=szoveg.color; textcolor.a=1; szoveg.color=textcolor; szoveg.text=string.Empty;
				textfade=false;
				}
			}
}

/// <summary>
/// Waits five seconds, then triggers the same setup as refresh.
/// </summary>
public virtual IEnumerator waitabit (){
		refreshunlockstart=false;
		yield return new WaitForSeconds(5);
		refreshunlock=true;
	}
		
public virtual void  Main (){}
}
