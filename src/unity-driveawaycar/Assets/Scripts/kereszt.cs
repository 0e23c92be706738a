/*
 * Each collision with an object tagged "traktor" spawns csapas at that object's position, using
 * this object's rotation.
 */
using UnityEngine;

public class kereszt : MonoBehaviour
{

    public Transform csapas;

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("traktor"))
        {
            Transform reshadowclone = (Transform)Instantiate(csapas, collision.gameObject.transform.position, transform.rotation);

        }
    }

}
