/*
 * Spawns powerup at a random point up to 215 units off in x and z once ledob is set, either by the
 * timer passing idozites seconds while idozitett is on or from outside. Each frame a new point is
 * tried with a 70-unit downward ray, and the spawn happens only when the ray hits something tagged
 * "Terrain"; otherwise the next frame tries another point.
 */
using UnityEngine;

public class droprandompowerups : MonoBehaviour
{

    public Transform powerup;
    public bool idozitett;
    public float ido = 0;
    public float idozites = 60;
    public bool ledob;
    public bool ledobhat;
    public Vector3 veletlenhely;
    public RaycastHit hit;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (idozitett)
        {
            ido += Time.deltaTime;
            if (ido > idozites)
            {
                ledob = true;
            }
        }
        if (ledob)
        {
            veletlenhely = new Vector3(Random.Range(-215f, 215f), 0, Random.Range(-215f, 215f));
            if (!ledobhat)
            {
                Vector3 downwards = transform.TransformDirection(Vector3.down);
                if (Physics.Raycast(transform.position+veletlenhely, downwards, out hit, 70)){
				if(hit.transform.tag == "Terrain"){
                                    ledobhat = true;
                                    // ido restarts only on a successful hit, so with idozites 60
                                    // the next drop comes 60 seconds after a spot is found.
                                    ido = 0;
				}else{
				ledobhat = false;
				}
				}
            }
            if(ledobhat){
            // Uses the spawner's own height plus the offset, not the ray's hit point.
            Instantiate(this.powerup, transform.position+veletlenhely, transform.rotation);
            ledob = false;
            ledobhat = false;
            }
        }
    }

}
