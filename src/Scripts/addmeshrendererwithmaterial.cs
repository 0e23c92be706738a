/*
 * Holds a Material reference, felulet, set in the Inspector; the class has no behaviour of its
 * own.
 */
using UnityEngine;

[System.Serializable]
public class addmeshrendererwithmaterial : MonoBehaviour
{
	public Material felulet;
}
