/*
 * Declares an empty component with no fields and no behaviour of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class lookcloser : MonoBehaviour
{
}
