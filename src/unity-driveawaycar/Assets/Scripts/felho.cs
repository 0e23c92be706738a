/*
 * Moves this object toward the one tagged "traktor" with SmoothDamp on each axis, so it follows
 * with a lag set by smoothTime, and every 20 seconds spawns villam at a random point within 6
 * units in x and z. The spawn timer runs whether or not a target exists; LateUpdate looks the
 * target up again whenever it is missing.
 */
using UnityEngine;

public class felho : MonoBehaviour
{

    public Transform traktor;
    public Transform myTransform;
    public Transform villam;
    public bool megvanatraki;
    public float timer;

    public float smoothTime = 0.3F;

    /// <summary>
    /// Per-axis SmoothDamp speeds carried between frames; each axis call reads and updates its own
    /// component through ref.
    /// </summary>
    Vector3 velocity = new Vector3(0, 0, 0);
    public virtual void Awake()
    {
        myTransform = transform;
        if (GameObject.FindWithTag("traktor"))
        {
            traktor = GameObject.FindWithTag("traktor").transform;
            megvanatraki = true;
        }
    }

    public virtual void Update()
    {
        timer += Time.deltaTime;
        if (megvanatraki && traktor)
        {
            float newPosition = Mathf.SmoothDamp(myTransform.position.x, traktor.position.x, ref velocity.x, smoothTime);
            myTransform.position = new Vector3(newPosition, myTransform.position.y, myTransform.position.z);
            newPosition = Mathf.SmoothDamp(myTransform.position.y, traktor.position.y, ref velocity.y, smoothTime);
            myTransform.position = new Vector3(myTransform.position.x, newPosition, myTransform.position.z);
            newPosition = Mathf.SmoothDamp(myTransform.position.z, traktor.position.z, ref velocity.z, smoothTime);
            myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, z: newPosition);
        }
        if (timer > 20)
        {
            Instantiate(villam, myTransform.position + new Vector3(Random.Range(-6f, 6f), 0, Random.Range(-6f, 6f)), myTransform.rotation);
            // Reset to 0 rather than reduced by 20, so time past 20 in that frame is dropped.
            timer = 0;
        }
    }

    public virtual void LateUpdate()
    {
        if (!megvanatraki && GameObject.FindWithTag("traktor"))
        {
            traktor = GameObject.FindWithTag("traktor").transform;
            megvanatraki = true;
        }
        if(!traktor && GameObject.FindWithTag("traktor"))
        {
            traktor = GameObject.FindWithTag("traktor").transform;
            megvanatraki = true;
        }
    }

}
