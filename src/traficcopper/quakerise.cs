/*
 * While emelkedhet is true, pitches the object about its local x axis by gyorsan degrees per
 * second, 1.5 by default, and pins its height to magasra every frame.
 */
using UnityEngine;

    public class quakerise : MonoBehaviour {
             public bool emelkedhet;
             public float magasra=15.5f;
             public float gyorsan=1.5f;

        public virtual void Update(){
            
            if(emelkedhet){
            transform.Rotate(gyorsan*Time.deltaTime,0,0);
            Vector3 risenposition=transform.position;
            risenposition.y=magasra;
            transform.position=risenposition;}
            }
        public virtual void Main() {
        }
    }
