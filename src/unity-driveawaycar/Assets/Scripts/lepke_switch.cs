/*
 * Spawns mit at hova when a non-trigger collider tagged triggerTag enters, with a 40 percent
 * chance (int roll 0 to 9 above 5) unless biztosbekapcsol forces it.
 */
using UnityEngine;

public class lepke_switch : MonoBehaviour
{
    public string triggerTag = "carparts";
    public Transform mit;
    public Transform hova;
    public float veletlen = 10;
    public bool biztosbekapcsol;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.isTrigger)
            return;
        if (other.gameObject.tag == triggerTag)
        {
            veletlen = Random.Range(0, 10);
            if (veletlen > 5 || biztosbekapcsol)
                Instantiate(mit, hova.position, hova.rotation); ;
        }
    }
}
