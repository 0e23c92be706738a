/*
 * Acts as a branching checkpoint. When a collider enters its trigger, it randomly picks one of two
 * next Transforms and gives it as the new target to the opponent, dummy, player or compass object
 * named by the collider's tag. Opponents tagged ellenfel1 to ellenfel18 also get a random lateral
 * offset and this checkpoint as their last one. For the player, the previous target decides
 * whether a waypoint marker moves to the new target, and Start turns that on or off from the saved
 * waypoints preference. Awake must cache the Transform before any trigger fires, because the
 * opponent and player branches read it.
 */
using UnityEngine;

public class checkpoint_elagazas : MonoBehaviour {
    /// <summary>
    /// Prefab that is cloned at the chosen next point when player waypoints are shown.
    /// </summary>
    public Transform waypointmarkerobject;
    /// <summary>
    /// The two candidate next points. hova holds whichever one the last trigger picked.
    /// </summary>
    public Transform hova1;
    public Transform hova2;
    public Transform hova;
    /// <summary>
    /// Lateral offset given to opponents along with the next target. x is a whole number from -5 to
    /// 4, and z is always 2.
    /// </summary>
    public Vector3 veletlen;
    public Transform thisTransform;
    /// <summary>
    /// The last random roll, from 0 to 4, which chose between hova1 and hova2.
    /// </summary>
    public int valasztas;

    public bool waypointsshouldappear;

    public virtual void Awake () {
    // Awake runs before any trigger callback, so thisTransform is already set when the trigger
    // code stores it as lastcheckpoint or measures distance from it.
    thisTransform = GetComponent(typeof(Transform)) as Transform;
    }

    public virtual void Start () {
    // GetInt returns a whole number, and 0 when the key is missing, so the 0.5 comparisons split
    // it cleanly. A value of 1 or more turns waypoints on, 0 or less turns them off, and exactly
    // one of the two branches runs.
    if(0.5 < PlayerPrefs.GetInt("waypoints")) {
        waypointsshouldappear = true;
    }
    if(0.5 > PlayerPrefs.GetInt("waypoints")) {
        waypointsshouldappear = false;
    }
    }

    public virtual void OnTriggerEnter (Collider other) {
    // The integer overload excludes its upper bound, so valasztas is 0 to 4. The values 0, 1 and 2
    // pass the 2.5 test and pick hova1, while 3 and 4 pick hova2, which gives hova1 three chances
    // in five. The roll happens for every collider that enters, so two objects passing together
    // can be sent different ways.
    valasztas = Random.Range(0,5);
    if(valasztas < 2.5) {
        hova = hova1;
    }
    else {
        hova = hova2;
    }
    // The integer Random.Range again excludes its upper bound, so x runs from -5 to 4. For
    // example, a roll of -3 gives (-3, 0, 2). One offset is shared by every field set during this
    // call.
    veletlen = new Vector3(Random.Range(-5,5),0,2);
    // Each opponent branch looks up the tagged object again with FindWithTag instead of using
    // other. The values only reach the racer that entered if each ellenfel tag is carried by a
    // single object.
    if(other.gameObject.CompareTag("ellenfel1")) {
        (GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel1").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel2")) {
        (GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel2").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel3")) {
        (GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel3").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel4")) {
        (GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel4").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel5")) {
        (GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel5").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel6")) {
        (GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel6").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel7")) {
        (GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel7").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel8")) {
        (GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel8").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel9")) {
        (GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel9").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel10")) {
        (GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel10").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel11")) {
        (GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel11").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel12")) {
        (GameObject.FindWithTag("ellenfel12").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel12").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel12").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel13")) {
        (GameObject.FindWithTag("ellenfel13").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel13").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel13").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel14")) {
        (GameObject.FindWithTag("ellenfel14").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel14").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel14").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel15")) {
        (GameObject.FindWithTag("ellenfel15").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel15").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel15").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel16")) {
        (GameObject.FindWithTag("ellenfel16").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel16").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel16").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel17")) {
        (GameObject.FindWithTag("ellenfel17").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel17").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel17").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    if(other.gameObject.CompareTag("ellenfel18")) {
        (GameObject.FindWithTag("ellenfel18").GetComponent(typeof(enemi_traktors)) as enemi_traktors).target = hova;
        (GameObject.FindWithTag("ellenfel18").GetComponent(typeof(enemi_traktors)) as enemi_traktors).Anomaly = veletlen;
        (GameObject.FindWithTag("ellenfel18").GetComponent(typeof(enemi_traktors)) as enemi_traktors).lastcheckpoint = thisTransform;
    }
    // The dummy receives only the new target, with no offset and no last checkpoint.
    if(other.gameObject.CompareTag("dummy")) {
        (GameObject.FindWithTag("dummy").GetComponent(typeof(dummy)) as dummy).target = hova;
    }
    if(other.gameObject.CompareTag("Player")) {
        if (waypointsshouldappear) {
            // The player's current target is read here, before it is replaced below. The marker
            // moves only when that old target lies within 5 units of this checkpoint, which holds
            // when the player was heading here. Assigning target first would measure hova's
            // distance instead.
            if((((other.gameObject.GetComponent(typeof(new_traki_control)) as new_traki_control).target.position - thisTransform.position).magnitude < 5)) {
                // Removes one existing marker found by tag, then clones a new one at hova with
                // hova's rotation.
                Object.DestroyObject(GameObject.FindWithTag("waypointmarker"));
                Object.Instantiate(waypointmarkerobject, hova.position + new Vector3(0,0,0), hova.rotation);
            }
        }
        (GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control)) as new_traki_control).lastcheckpoint = thisTransform;
        (GameObject.FindWithTag("Player").GetComponent(typeof(new_traki_control)) as new_traki_control).target = hova;
    }
    // The compass gets its own target, chosen by the separate roll made when its collider entered.
    if(other.gameObject.CompareTag("iranytu")) {
        (GameObject.FindWithTag("iranytu").GetComponent(typeof(iranytu)) as iranytu).target = hova;
    }
    }

}
