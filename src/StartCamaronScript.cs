/*
 * A player spawned left of x 15 gets a speed boost of 15 at start.
 */
using UnityEngine;

public class StartCamaronScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(gameObject.transform.position.x < 15 )
		{
			SpeedRegulatorScript.spdRegul.SpeedStarter(15);
		}
	}
}
