/*
 * Flies its object forward at speed units per second while rotating it 40 degrees per second about
 * z and -20 about x, and destroys it timeOut seconds after Awake.
 */
using UnityEngine;

public class chessna_tragyaz : MonoBehaviour {
    public int timeOut = 10;
    private Transform thisTransform;
    public float speed = 25.0f;

    public virtual void Awake () {
    // Invoke reads timeOut once, here, so changing it later does not move the destruction time.
    Invoke("DestroyNow", timeOut);
    }

    public virtual void Start () {
    thisTransform = GetComponent(typeof(Transform)) as Transform;
    }

    public virtual void Update () {
    thisTransform.position += thisTransform.forward * speed * Time.deltaTime;
    thisTransform.Rotate(0,0,40*Time.deltaTime, Space.Self);
    thisTransform.Rotate(-20*Time.deltaTime,0,0,Space.Self);
    }

    public virtual void DestroyNow () {
    Object.DestroyObject(gameObject);
    }

}
