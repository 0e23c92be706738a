/*
 * Holds an Inspector-set list of position transforms and one start transform; it has no behaviour
 * of its own.
 */
using UnityEngine;

    public class pozhelper : MonoBehaviour {
             public Transform[] poziciok;
             public Transform kezdetiitany;

        public virtual void Start(){
        
        }
        public virtual void Main() {
        }
    }
