using UnityEngine;

public class BattleFireScript : MonoBehaviour {

	float speed;

	// Update is called once per frame
	void Update () 
	{
		speed = BossBattleSpeedManager.spdRegul.realRPS;
		// This compares raw realRPS, not the displayed value divided by division.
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
