/*
 * Spins the object about its local X axis at rotateSpeed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class malom : MonoBehaviour {
public float rotateSpeed=10;

public virtual void  Update (){
		transform.Rotate((rotateSpeed * Time.deltaTime),0,0);
}
public virtual void  Main (){}
}
