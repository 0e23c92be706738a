/*
 * Turns a spinning, timed pickup into a pajzs instance attached to whoever touches it. Update
 * spins the pickup about its Y axis, fills the four button fields by tag when they are empty, and
 * counts idozito down so the pickup shrinks through its final second and is then destroyed.
 * OnTriggerEnter matches the other collider's tag to a tag naming a placement object, clones pajzs
 * at that object's position and rotation, points the clone's tarcsafollow at the same object, and
 * removes the pickup. Only the "Player" branch touches the buttons, and only the "Player4" branch
 * writes to PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class extra_tarcsa : MonoBehaviour {
    /// <summary>
    /// Spin rate in degrees per second, applied each frame and scaled by Time.deltaTime; the
    /// constructor default of 90 gives one full turn every four seconds.
    /// </summary>
    public float rotateSpeed;
    /// <summary>
    /// Prefab cloned on pickup; it is used as a Transform and must carry a tarcsafollow component,
    /// because each branch of OnTriggerEnter sets that component's target right after cloning.
    /// </summary>
    public Transform pajzs;
    /// <summary>
    /// The button references may be left empty in the Inspector; Update fills each one from its
    /// matching tag until it holds a live object. GameObject.FindWithTag only returns active
    /// objects, so a button that starts inactive has to be assigned in the Inspector instead.
    /// </summary>
    public GameObject tarcsabutton;
    public GameObject poisonbutton;
    public GameObject minebutton;
    public GameObject rocketbutton;
    /// <summary>
    /// Remaining lifetime in seconds, decremented every frame in Update; the pickup starts
    /// shrinking when it falls below 1 and is destroyed once it falls below 0.001.
    /// </summary>
    public float idozito;
    /// <summary>
    /// When false the pickup never shrinks or expires, though idozito keeps counting down.
    /// </summary>
    public bool idozitett;
    /// <summary>
    /// These defaults are replaced by any values serialized on the component, so Inspector settings
    /// take precedence.
    /// </summary>
    public extra_tarcsa() {
        rotateSpeed = 90;
        idozito = 60f;
        idozitett = true;
    }
    public virtual void Update() {
        // Rotation is about the Y axis only; multiplying by Time.deltaTime keeps the turn rate
        // independent of frame rate.
        this.transform.Rotate(0f, rotateSpeed * Time.deltaTime, 0f);
        // Unity's overloaded bool test treats both null and destroyed objects as false, so a
        // missing or destroyed button triggers a fresh lookup on the next frame.
        if (!this.rocketbutton) {
            this.rocketbutton = GameObject.FindWithTag("rocketbutton");
        }
        if (!this.minebutton) {
            this.minebutton = GameObject.FindWithTag("minebutton");
        }
        if (!this.poisonbutton) {
            this.poisonbutton = GameObject.FindWithTag("poisonbutton");
        }
        if (!this.tarcsabutton) {
            this.tarcsabutton = GameObject.FindWithTag("tarcsabutton");
        }
        // The countdown runs whether or not idozitett is set, so turning idozitett on after
        // idozito is spent makes the pickup shrink and vanish on the next frame.
        idozito -= Time.deltaTime;
        if (idozitett) {
            if (1f > idozito) {
                // Each axis loses 1.1 units per second; at 50 frames per second a 0.02 s frame
                // takes 0.022 off each axis, giving a visible shrink in the last second before
                // removal.
                this.transform.localScale = (this.transform.localScale - (new Vector3(1.1f, 1.1f, 1.1f) * Time.deltaTime));
            }
            // Destroy is deferred to the end of the frame, so the rest of this Update still runs
            // after the call.
            if (0.001f > idozito) {
                Destroy(this.gameObject);
            }
        }
    }
    /// <summary>
    /// Called by the physics system when another collider enters this trigger. The tag checks are
    /// independent if statements, but a GameObject has a single tag, so at most one branch runs per
    /// contact. Each branch looks up its placement object by tag three times and dereferences the
    /// result, so that placement object must exist and be active when the pickup is touched.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other) {
        Transform tarcsa;
        // The player's branch is the only one that also changes the UI: it hides the mine, rocket
        // and poison buttons and shows the tarcsa button. All four fields must be set by then,
        // either in the Inspector or by an earlier Update.
        if (other.gameObject.CompareTag("Player")) {
            // The clone takes its position and rotation from the object tagged "tarcsapozition",
            // and the following line hands that same Transform to the clone's tarcsafollow as its
            // target. Casting the Instantiate result back to Transform works because pajzs is
            // itself a Transform.
            tarcsa = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition").GetComponent(typeof(Transform));
            this.minebutton.SetActive(false);
            this.rocketbutton.SetActive(false);
            this.poisonbutton.SetActive(false);
            this.tarcsabutton.SetActive(true);
            // DestroyObject removes the pickup at the end of the frame, so the remaining tag
            // checks below still run but cannot match this collider.
            GameObject.DestroyObject(this.gameObject);
        }
        // The numbered tags ellenfel1 through ellenfel18 each pair with a placement tag of the
        // form tarcsapozition_eN; for example, ellenfel7 uses tarcsapozition_e7. These branches
        // attach the clone but leave the buttons and PlayerPrefs untouched.
        if (other.gameObject.CompareTag("ellenfel1")) {
            Transform tarcsa1 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e1").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e1").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa1.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e1").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel2")) {
            Transform tarcsa2 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e2").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e2").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa2.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e2").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel3")) {
            Transform tarcsa3 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e3").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e3").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa3.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e3").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel4")) {
            Transform tarcsa4 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e4").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e4").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa4.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e4").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel5")) {
            Transform tarcsa5 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e5").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e5").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa5.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e5").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel6")) {
            Transform tarcsa6 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e6").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e6").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa6.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e6").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel7")) {
            Transform tarcsa7 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e7").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e7").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa7.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e7").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel8")) {
            Transform tarcsa8 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e8").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e8").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa8.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e8").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel9")) {
            Transform tarcsa9 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e9").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e9").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa9.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e9").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel10")) {
            Transform tarcsa10 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e10").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e10").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa10.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e10").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel11")) {
            Transform tarcsa11 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e11").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e11").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa11.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e11").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel12")) {
            Transform tarcsa12 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e12").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e12").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa12.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e12").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel13")) {
            Transform tarcsa13 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e13").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e13").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa13.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e13").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel14")) {
            Transform tarcsa14 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e14").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e14").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa14.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e14").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel15")) {
            Transform tarcsa15 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e15").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e15").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa15.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e15").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel16")) {
            Transform tarcsa16 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e16").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e16").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa16.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e16").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("ellenfel17")) {
            Transform tarcsa17 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e17").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e17").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa17.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e17").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        // Adding another numbered branch needs both the collider tag and its placement tag defined
        // in the project's tag list, because FindWithTag throws for a tag that is not defined.
        if (other.gameObject.CompareTag("ellenfel18")) {
            Transform tarcsa18 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_e18").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_e18").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsa18.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_e18").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        // Player1 through Player4 follow the same pattern, using the placement tags
        // tarcsapozition_p1 through tarcsapozition_p4.
        if (other.gameObject.CompareTag("Player1")) {
            Transform tarcsap1 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_p1").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_p1").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsap1.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_p1").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("Player2")) {
            Transform tarcsap2 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_p2").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_p2").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsap2.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_p2").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("Player3")) {
            Transform tarcsap3 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_p3").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_p3").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsap3.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_p3").GetComponent(typeof(Transform));
            GameObject.DestroyObject(this.gameObject);
        }
        if (other.gameObject.CompareTag("Player4")) {
            Transform tarcsap4 = (Transform) Instantiate(pajzs, ((Transform) GameObject.FindWithTag("tarcsapozition_p4").GetComponent(typeof(Transform))).position, ((Transform) GameObject.FindWithTag("tarcsapozition_p4").GetComponent(typeof(Transform))).rotation);
            ((tarcsafollow) tarcsap4.GetComponent(typeof(tarcsafollow))).target = (Transform) GameObject.FindWithTag("tarcsapozition_p4").GetComponent(typeof(Transform));
            // Only the Player4 pickup is counted. GetInt returns 0 for a key that was never
            // written, so the first pickup stores 1, and a stored 3 becomes 4.
            PlayerPrefs.SetInt("tarcsa", (PlayerPrefs.GetInt("tarcsa") + 1));
            GameObject.DestroyObject(this.gameObject);
        }
    }
    public virtual void Main() {
    }
}
