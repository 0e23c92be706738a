using UnityEngine;

// on the flycambuttons object of a race; the tutorial page's BACK sets these
[System.Serializable]
public class race_menu : MonoBehaviour
{
	public bool startbubbonvisible;
	public bool tutorialquestion;
}
