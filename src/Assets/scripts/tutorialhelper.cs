/*
 * Only holds a tutorial GameObject reference assigned in the Inspector, with no behaviour of its
 * own.
 */
using UnityEngine;

[System.Serializable]
public class tutorialhelper : MonoBehaviour
{
	public GameObject tutorial;
}
