/*
 * Blanks the attached GUIText at start and then every three seconds, so any message shows briefly.
 */
using UnityEngine;

public class collectedpowerups : MonoBehaviour {
    private float ido;

    public virtual void Start () {
    guiText.text = " ";
    }

    public virtual void Update () {
    ido += Time.deltaTime;
    if(ido > 3) {
        guiText.text = " ";
        ido = 0;
    }
    }

}
