using UnityEngine;
[System.Serializable]
public class blood : MonoBehaviour
{
	public int timeOut=5;
	
	//This toggle indicates whether the object still grows and fades
	public bool mehet=true;
	
	/// <summary>
	/// After timeOut seconds mehet turns false and growing and fading stop; the object itself is
	/// kept.
	/// </summary>
	public virtual void  Awake (){
		//Stop growing and fading after timeOut seconds
		Invoke ("DestroyNow", timeOut);
		renderer.material.shader = Shader.Find ("Mobile/Transparent/Vertex Color");
	}
	
	public virtual void  Update (){

	if(mehet == true) {
	transform.localScale = transform.localScale +  new Vector3(0.1f,0.1f,0.1f) * Time.deltaTime;
		Color tmp = renderer.material.color;
		// Alpha drops 0.08 per second, e.g. 0.4 over the default 5 seconds.
		tmp.a = renderer.material.color.a-0.08f*Time.deltaTime;
		renderer.material.color = tmp;
		}
	}
	
	//This function stops the growing and fading.
	public virtual void  DestroyNow (){
		mehet = false;
	}
}
