/*
 * Waits until the player is between x 31 and 35, then restores the battle speeds once. From then
 * on it keeps the camera 12 units behind the player at z -10.
 */
using UnityEngine;

public class CameraBossScript : MonoBehaviour {

	public static CameraBossScript cameraInstance;
	public Transform player;
	public GameObject render;
	public bool start;

	void Awake()
	{
		cameraInstance = this;
	}

	// Update is called once per frame
	void Update () 
	{
		if(player != null)
		{
			if(start)
			{
				gameObject.transform.position = new Vector3(player.position.x - 12, gameObject.transform.position.y, -10);
			}
			else
			{
				CheckCamaronPosition();
			}
		}
	}
	
	void CheckCamaronPosition()
	{
		if(player.position.x >= 31)
		{
			if(player.position.x < 35)
			{
				start = true;
				CityBossController.controller.RestoreSpeed();
			}
		}
	}
}
