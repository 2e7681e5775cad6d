/*
 * When this object reaches x 57, spawns the tank once, 45 units behind it at y -3.5, then disables
 * itself.
 */
using UnityEngine;

public class CheckCamaronPosition : MonoBehaviour {

	public static CheckCamaronPosition posInstance;

	void Awake()
	{
		posInstance = this;
	}

	// Update is called once per frame
	void Update ()
	{
		if(gameObject.transform.position.x >= 57)
		{
			CityBossController.controller.SpawnTank(new Vector3(gameObject.transform.position.x - 45, -3.5f,0));
			posInstance.enabled  = false; 
		}
	}
}
