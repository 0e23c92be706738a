/*
 * Shows the icon and name of the power-up index stored under "activepowerup" once at start, using
 * two arrays that must be indexed alike.
 */
using UnityEngine;

    public class powerupdisplay : MonoBehaviour {
             public string[] poweruptnames;
             public Texture[] poweruptetures;
             public int poweupnumber;
             public GameObject poweupname;

        public virtual void Start(){
            poweupnumber=PlayerPrefs.GetInt("activepowerup");
            guiTexture.texture=poweruptetures[poweupnumber];
            poweupname.guiText.text=poweruptnames[poweupnumber];
            }
        public virtual void Main() {
        }
    }
