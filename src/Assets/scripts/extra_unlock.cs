/*
 * Provides a timed pickup that, when the player touches it, picks a random index into pimpnames
 * and either unlocks that entry in PlayerPrefs or reports no luck. Unlock starts the ad coroutine
 * and one of the two message coroutines. Each message coroutine shows text on GUImessage, sets
 * refresh flags, then destroys the pickup after 10 seconds. That delay also lets the 6-second ad
 * wait finish first, since coroutines stop when their object is destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class extra_unlock : MonoBehaviour {
    public float rotateSpeed;
    public int number;
    public int proba;
    public string[] pimpnames;
    public float idozito;
    public bool idozitett;
    /// <summary>
    /// Set on first contact so the pickup, which lingers for 10 seconds afterwards, cannot be
    /// claimed twice.
    /// </summary>
    private bool felvett;
    public extra_unlock() {
        rotateSpeed = 90;
        idozito = 60f;
        idozitett = true;
    }
    public virtual void Update() {
        this.transform.Rotate(0f, rotateSpeed * Time.deltaTime, 0f);
        idozito -= Time.deltaTime;
        if (idozitett) {
            if (1f > idozito) {
                this.transform.localScale = (this.transform.localScale - (new Vector3(1.1f, 1.1f, 1.1f) * Time.deltaTime));
            }
            if (0.001f > idozito) {
                Destroy(this.gameObject);
            }
        }
    }
    public virtual void OnTriggerEnter(Collider other) {
        if (other.gameObject.CompareTag("Player") && !felvett) {
            felvett = true;
            this.Unlock();
        }
    }
    public virtual IEnumerator DisplayAd() {
        yield return new WaitForSeconds(6f);
        if (GameObject.Find("AD_Manager")) {
            GameObject.Find("AD_Manager").GetComponent("AD_Manager").SendMessage("ShowAdmob");
        }
        if (GameObject.Find("TR_Manager")) {
            GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("InterstitialCalled", "UnlockPimp");
        }
    }
    public virtual void Unlock() {
        this.StartCoroutine(DisplayAd());
        // The integer overload of Range excludes its upper bound, so with 5 names number is 0 to
        // 4; pimpnames must not be empty.
        number = UnityEngine.Random.Range(0, ((Array) pimpnames).Length);
        // This check has to come first: Ready runs synchronously up to its first yield and sets
        // the key to 1, so if the 0 check came first it would also trigger Noluck.
        if ((PlayerPrefs.GetInt("pimp" + number + "unlocked") == 1)) {
            this.StartCoroutine(Noluck());
        }
        if ((PlayerPrefs.GetInt("pimp" + number + "unlocked") == 0)) {
            this.StartCoroutine(Ready());
        }
    }
    public virtual IEnumerator Ready() {
        PlayerPrefs.SetInt("pimp" + number + "unlocked", 1);
        ((message) GameObject.Find("GUImessage").GetComponent(typeof(message))).szoveg.text = (pimpnames[number] + " unlocked!");
        ((message) GameObject.Find("GUImessage").GetComponent(typeof(message))).refreshunlockstart = true;
        ((powerupbutton) GameObject.Find("powerupbutton").GetComponent(typeof(powerupbutton))).refresh = true;
        if (GameObject.Find("TR_Manager")) {
            GameObject.Find("TR_Manager").GetComponent("TR_Manager").SendMessage("PimpUnlocked", pimpnames[number]);
        }
        // Counts only new unlocks; a repeat draw goes through Noluck and leaves this total
        // unchanged.
        PlayerPrefs.SetInt("pimpsunlocked", (PlayerPrefs.GetInt("pimpsunlocked") + 1));
        yield return new WaitForSeconds(10f);
        GameObject.DestroyObject(this.gameObject);
    }
    public virtual IEnumerator Noluck() {
        ((message) GameObject.Find("GUImessage").GetComponent(typeof(message))).szoveg.text = "No Luck!";
        ((message) GameObject.Find("GUImessage").GetComponent(typeof(message))).refreshunlockstart = true;
        ((powerupbutton) GameObject.Find("powerupbutton").GetComponent(typeof(powerupbutton))).refresh = true;
        yield return new WaitForSeconds(10f);
        GameObject.DestroyObject(this.gameObject);
    }
    public virtual void Main() {
    }
}
