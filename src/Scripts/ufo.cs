/*
 * Collects three objects tagged grey1, grey2 and grey3. Each one that enters the trigger is
 * snapped to its slot transform, stopped through its greys component and parented to that slot.
 * Once all three flags are set, the elszall animation plays on ak, and ak is destroyed 3.3 seconds
 * later.
 */
using UnityEngine;

[System.Serializable]
public class ufo : MonoBehaviour
{
    public GameObject ak;
    public Transform grey1pos;
    public Transform grey2pos;
    public Transform grey3pos;
    public bool grey1;
    public bool grey2;
    public bool grey3;
    public bool elszall;
    public float timer;

    public virtual void Update()
    {
        // The flags are never cleared, so once all three are in, Play is called again on every
        // frame until ak is gone.
        if (this.grey1 && this.grey2 && this.grey3) {
            this.ak.animation.Play("elszall");
            this.elszall = true;
        }
        if (this.elszall) {
            // The timer adds up frame time from the first frame all three are in, and ak is
            // destroyed when it passes 3.3 seconds.
            this.timer = this.timer + Time.deltaTime;
            if (this.timer > 3.3f) Destroy(this.ak);
        }
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("grey1")) {
            // The tagged object must carry a greys component. Its position and rotation are copied
            // before parenting, so it sits exactly on the slot and then follows it.
            other.gameObject.transform.position = this.grey1pos.position;
            other.gameObject.transform.rotation = this.grey1pos.rotation;
            ((greys) other.gameObject.GetComponent(typeof(greys))).fullstop = true;
            ((greys) other.gameObject.GetComponent(typeof(greys))).transform.parent = this.grey1pos;
            this.grey1 = true;
        }
        if (other.gameObject.CompareTag("grey2")) {
            other.gameObject.transform.position = this.grey2pos.position;
            other.gameObject.transform.rotation = this.grey2pos.rotation;
            ((greys) other.gameObject.GetComponent(typeof(greys))).fullstop = true;
            ((greys) other.gameObject.GetComponent(typeof(greys))).transform.parent = this.grey2pos;
            this.grey2 = true;
        }
        if (other.gameObject.CompareTag("grey3")) {
            other.gameObject.transform.position = this.grey3pos.position;
            other.gameObject.transform.rotation = this.grey3pos.rotation;
            ((greys) other.gameObject.GetComponent(typeof(greys))).fullstop = true;
            ((greys) other.gameObject.GetComponent(typeof(greys))).transform.parent = this.grey3pos;
            this.grey3 = true;
        }
    }


}
