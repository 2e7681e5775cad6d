/*
 * Each frame, turns this object's particle emission on when the shared speed is above 90, and off
 * otherwise.
 */
using UnityEngine;

public class FireScript : MonoBehaviour {

	private float speed; 
	
	private void Update() {
		speed = SpeedRegulatorScript.spdRegul.realRPS;

		if(speed > 90)
		{
			particleSystem.enableEmission = true;
		}
		else
		{
			particleSystem.enableEmission = false;
		}
	}
}
