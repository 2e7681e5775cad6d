/*
 * Holds the battle's real and camera speeds. SpeedModifier keeps their ratio: with real 200 and
 * camera 100, a change of 10 adds 20 and 10.
 */
using UnityEngine;

public class BossBattleSpeedManager : MonoBehaviour {
	
	public static BossBattleSpeedManager spdRegul;
	public float realRPS;
	public float camRPS;
	float ratio;
	
	void Awake()
	{
		spdRegul = this;

	}

	void Start()
	{
		ratio = realRPS / camRPS ;
	}

	
	public void SpeedStarter(float change)
	{
		realRPS += change;
		camRPS += change; 
	}

	public void SpeedModifier(float change)
	{
		ratio = realRPS / camRPS ;
		realRPS += change * ratio;
		camRPS += change;
	}
}
