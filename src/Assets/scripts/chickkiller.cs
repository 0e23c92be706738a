/*
 * When the player, opponents ellenfel1 to ellenfel9, or an object tagged explosion, shield,
 * hatraltato or wheel enters the trigger, it clones halott2 0.2 units above this object and
 * destroys the object holding csirke, which may differ from this one.
 */
using UnityEngine;

public class chickkiller : MonoBehaviour {
    public Transform halott2;
    public Transform csirke;

    public virtual void OnTriggerEnter (Collider other) {
    if(other.gameObject.CompareTag("Player") || other.gameObject.CompareTag("ellenfel1") || other.gameObject.CompareTag("ellenfel2") || other.gameObject.CompareTag("ellenfel3") || other.gameObject.CompareTag("ellenfel4") || other.gameObject.CompareTag("ellenfel5") || other.gameObject.CompareTag("ellenfel6") || other.gameObject.CompareTag("ellenfel7") || other.gameObject.CompareTag("ellenfel8") || other.gameObject.CompareTag("ellenfel9") || other.gameObject.CompareTag("explosion") || other.gameObject.CompareTag("shield") || other.gameObject.CompareTag("hatraltato") || other.gameObject.CompareTag("wheel")) {
        Object.Instantiate(halott2, transform.position+new Vector3(0,0.2f,0), transform.rotation);
        Object.DestroyObject(csirke.gameObject);
    }
    }

}
