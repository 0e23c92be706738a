/*
 * Provides a spinning, timed pickup that grants the trident power-up. It rotates and expires the
 * same way as the other pickups in Update, and on contact with the "Player" tag it sets a flag on
 * another component and removes itself.
 */
using System;
using UnityEngine;

[Serializable]
public class extra_trident : MonoBehaviour {
    public float rotateSpeed;
    public float idozito;
    public bool idozitett;
    public extra_trident() {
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
        if (other.gameObject.CompareTag("Player")) {
            // The flag is set on the object named "Player", which is found by name rather than
            // taken from the colliding object.
            GameObject.Find("Player").GetComponent<new_traki_control>().poweruptrident = true;
            Destroy(this.gameObject);
        }
    }
    public virtual void Main() {
    }
}
