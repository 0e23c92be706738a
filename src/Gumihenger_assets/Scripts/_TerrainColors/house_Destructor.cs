using UnityEngine;

[System.Serializable]
public class house_Destructor : MonoBehaviour {
	
	public float timeOut = 4.0f;
	
	public Transform breaks;
	
	// ezeket direktbe kell hivni...
	public GameObject padlo;
	public GameObject fal1;
	public GameObject fal2;
	public GameObject fal3;
	public GameObject fal4;
	public GameObject teto1;
	public GameObject teto2;
	
	//a t¹r robban valahol magz., meghivja a pici partcile fogalmat Ès ra 2 másodepercre elpusztul
	public void Awake(){
		// The timer starts in Awake, so DestroyNow runs timeOut seconds (4 by default) after
		// spawning. Changing timeOut later has no effect.
		Invoke("DestroyNow", timeOut);
	}
	
	//itt a ronctrükk, ez a resz megneformálja - 
	public void DestroyNow(){
		// One breaks effect is spawned per part at that part's pose, so all seven parts must be
		// assigned.
		Instantiate(breaks, padlo.transform.position, padlo.transform.rotation);
		Instantiate(breaks, fal1.transform.position, fal1.transform.rotation);
		Instantiate(breaks, fal2.transform.position, fal2.transform.rotation);
		Instantiate(breaks, fal3.transform.position, fal3.transform.rotation);
		Instantiate(breaks, fal4.transform.position, fal4.transform.rotation);
		Instantiate(breaks, teto1.transform.position, teto1.transform.rotation);
		Instantiate(breaks, teto2.transform.position, teto2.transform.rotation);
		Destroy(gameObject);
	}
}
