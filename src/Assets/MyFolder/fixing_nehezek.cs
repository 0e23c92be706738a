/*
 * Captures this object's local position in Awake and writes it back every Update, undoing movement
 * made earlier in each frame.
 */
using System;
using UnityEngine;

[Serializable]
public class fixing_nehezek : MonoBehaviour
{
    public Vector3 postemp;
    private Transform thisTransform;

    public virtual void Awake()
    {
        thisTransform = (Transform)GetComponent(typeof(Transform));
        postemp = ((Transform)GetComponent(typeof(Transform))).localPosition;
    }

    public virtual void Update() => thisTransform.localPosition = postemp;
}
