using UnityEngine;

[System.Serializable]
public class kaptar_hit : MonoBehaviour {
	
	public GameObject felho;
	
	public bool johetafelho;
	
	/// ezzel nem keletkezik enneyi felho egymas utan
	public int felhofelold;
	
	public void Update (){
		felhofelold++;
		// This is a frame-based cooldown, so only one felho spawns per 71 or more frames, whatever
		// hits the hive.
		if(felhofelold > 70) johetafelho = true;
	}
	
	/// ha nekimegy egy golyonak akkor kilép belüle a felho pontra
	public void OnCollisionEnter(Collision other){
		
		if(johetafelho == true){
			GameObject penzi = (GameObject) Instantiate(felho, transform.position,transform.rotation);
			johetafelho = false;
			felhofelold = 0;
		}
	}
}
