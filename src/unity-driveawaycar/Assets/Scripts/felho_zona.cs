/*
 * After 100 seconds, the next "carparts" object entering the trigger spawns felho at its position
 * with this zone's rotation, and the wait restarts from zero.
 */
using UnityEngine;

public class felho_zona : MonoBehaviour
{

    public Transform felho;
    public float timer;
    public bool megjelenhet;
    public virtual void Update()
    {
        timer += Time.deltaTime;
        if (timer > 100)
            megjelenhet = true;
    }
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "carparts" && megjelenhet)
        {
            Transform shadowclone = (Transform)Instantiate(felho, other.gameObject.transform.position, transform.rotation);
            megjelenhet = false;
            timer = 0;
        }
    }

}
