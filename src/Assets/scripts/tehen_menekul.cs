/*
 * Turns the object toward target and slides it sideways while target is within Threshold,
 * animating tehen only during that time. With bloodless off, it swaps itself for doglott and blood
 * on contact with the listed tags, or gains a cratefire child on an explosion. myTransform must be
 * set from outside, as no code here assigns it.
 */
using UnityEngine;

[System.Serializable]
public class tehen_menekul : MonoBehaviour {
 
     public int moveSpeed = 2;
     public int rotationSpeed = 2;
     public int Threshold = 30;
 
     public bool chasing;
     public bool hangos;
     public bool bloodless = true;
     
     public Transform myTransform;
     public Transform target;
     public GameObject tehen;
     public float jobbravagybalra;
     public Transform blood;
     public Vector3 feljebb;
 
     public GameObject sajatmagam;
     public Transform cratefire;
		public Transform doglott;
     
     void Awake()
     {
     // The int overload gives 1 to 9, never 5.5. Values 1 to 5 mirror the object on x (for example
     // 3), and 6 to 9 leave it as it is (for example 7).
     jobbravagybalra = 	Random.Range(1,10);
     
     if (jobbravagybalra < 5.5f)
     	transform.localScale = new Vector3(-1, 1, 1);
     
     
     
     // GetInt returns an int, so hangos is true for any positive sfx value and false otherwise.
     if (PlayerPrefs.GetInt("sfx")>0.5)
     hangos = true;
     
     if (PlayerPrefs.GetInt("sfx")<0.5)
     hangos = false;
     
     }
 
     void Update() {
     
     if (target) {
     //távolságmérés
     
	 var distance = (target.position - myTransform.position).magnitude;
 

         // chasing persists across frames. At exactly Threshold neither test fires, and the
         // previous state holds.
         if (distance < Threshold)
             chasing = true;
 
         if (chasing) {
             myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed*Time.deltaTime);
             
             // Motion runs along the right axis, not toward the target: -right for values above
             // 5.5, +right for the mirrored ones.
             if (jobbravagybalra > 5.5f)
             myTransform.position -= myTransform.right * moveSpeed * Time.deltaTime;
             
             if (jobbravagybalra < 5.5f)
             myTransform.position -= -(myTransform.right * moveSpeed) * Time.deltaTime;
             
             ((Animation)tehen.GetComponent(typeof(Animation))).enabled = true;
             
         
 		}
         if (distance > Threshold) {
             chasing = false;
             ((Animation)tehen.GetComponent(typeof(Animation))).enabled = false;
         }
     }
     }
     
     void LateUpdate () {

         
             // Update does nothing until this has found an object tagged Player.
             if (!target)
             target = GameObject.FindWithTag("Player").transform;
         
     }
     
     void OnCollisionEnter (Collision collision) { 
     
     //ha nincsbloodlestime, akkor használjuk
     
     if (bloodless == false){
     	if (collision.gameObject.CompareTag("Player") || collision.gameObject.CompareTag("ellenfel1") || collision.gameObject.CompareTag("ellenfel2") || collision.gameObject.CompareTag("ellenfel3") || collision.gameObject.CompareTag("ellenfel4") || collision.gameObject.CompareTag("ellenfel5") || collision.gameObject.CompareTag("ellenfel6") || collision.gameObject.CompareTag("ellenfel7") || collision.gameObject.CompareTag("ellenfel8") || collision.gameObject.CompareTag("ellenfel9") || collision.gameObject.CompareTag("shield") || collision.gameObject.CompareTag("rocket") || collision.gameObject.CompareTag("wheel"))
    {
    
    // Copying localScale keeps a mirrored object mirrored in its replacement.
    Transform doglottsi = (Transform)Instantiate(doglott, transform.position, Quaternion.identity);
    doglottsi.transform.localScale = transform.localScale;
    RaycastHit hit;
      //raycast és residueölés
	if (Physics.Raycast(transform.position, -transform.up, out hit, 0.5f)){
	    var dolog = Instantiate(blood, transform.position + feljebb, hit.transform.rotation);
	}
	    Destroy(gameObject);
	}
	
	if (collision.gameObject.CompareTag("explosion")){
	    Transform fire = (Transform)Instantiate(cratefire, transform.position, Quaternion.identity);
		    fire.parent = transform;
		    fire.transform.localScale = new Vector3(1,1,1);
	} 
	}
     }

}
