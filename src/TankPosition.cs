/*
 * While the tank's speed exceeds the battle camRPS, waits for the tank to come within 32 units
 * behind the player. It then starts shooting and disables itself.
 */
using UnityEngine;

public class TankPosition : MonoBehaviour {
	
	public static TankPosition tankPosInstance;

	void Awake()
	{
		tankPosInstance = this;
	}

	// Update is called once per frame
	void Update ()
	{
		if(TankScript.tank.speed > BossBattleSpeedManager.spdRegul.camRPS)
			CheckPosition ();
	}

	void CheckPosition()
	{
		if(gameObject.transform.position.x >= CamaronMovement.move.gameObject.transform.position.x - 32)
		{
			TankScript.tank.StartShooting ();
			tankPosInstance.enabled  = false; 
		}
	}
}
