/*
 * Every frame sends "FlashPowerup" to the scene object named "Player".
 */
using UnityEngine;

public class poweruptimeout : MonoBehaviour {
	void Update () {
		GameObject.Find("Player").SendMessage("FlashPowerup");
	}
}
