/*
 * Caches its own Transform and, on each LateUpdate while target is unset, fills target from the
 * object tagged Player.
 */
using UnityEngine;

public class clothswitch : MonoBehaviour {
    public Transform myTransform;
    public Transform target;
    public float tavoli = 50.0f;

    public virtual void Start () {
    myTransform = GetComponent(typeof(Transform)) as Transform;
    }

    public virtual void LateUpdate () {
    if(!target) {
        target = GameObject.FindWithTag("Player").transform;
    }
    }

}
