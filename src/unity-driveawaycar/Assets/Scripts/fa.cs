/*
 * When an object tagged "traktor" hits this one, it is swapped for a copy of mit at its position
 * plus eltolas, with its rotation and, if meretcorrekcio, its scale.
 */
using UnityEngine;

public class fa : MonoBehaviour
{
    public Transform mit;
    public Transform hova;
    public Vector3 eltolas = new Vector3(0, 0, 0);
    public bool meretcorrekcio = true;

    public virtual void Awake()
    {
        // Overrides any hova set in the inspector with this object's own transform.
        hova = transform;
    }
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("traktor"))
        {
            Transform shadowclone = (Transform)Instantiate(mit, hova.position + eltolas, hova.rotation);
            if (meretcorrekcio)
                shadowclone.transform.localScale = hova.transform.localScale;
            Destroy(gameObject);
        }    
    }
}
