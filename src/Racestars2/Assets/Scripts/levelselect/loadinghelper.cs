/*
 * Holds only an Inspector reference to a loadingscreen object and has no behaviour.
 */
using System;
using UnityEngine;

[Serializable]
public class loadinghelper : MonoBehaviour
{
	public GameObject loadingscreen;
}
