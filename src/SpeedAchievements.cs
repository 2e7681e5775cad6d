/*
 * Each frame, unlocks a speed achievement while the story run's divided speed is exactly 50, 150
 * or 300. Reaching 300 also disables the script.
 */
using UnityEngine;

public class SpeedAchievements : MonoBehaviour {
	
	public static SpeedAchievements spdA;
	
	void Awake()
	{
		spdA = this;
	}
	// Update is called once per frame

	void Update () 
	{
		// The cast truncates realRPS before the integer division, so 505 with division 10 gives
		// 50.
		if ((int)SpeedRegulatorScript.spdRegul.realRPS / ControllerScript.cityController.division == 50)
		{
			GlobalController.global.UnlockAchievement(3);
		}
		if ((int)SpeedRegulatorScript.spdRegul.realRPS / ControllerScript.cityController.division == 150)
		{
			GlobalController.global.UnlockAchievement(17);
		}
		if ((int)SpeedRegulatorScript.spdRegul.realRPS / ControllerScript.cityController.division == 300)
		{
			GlobalController.global.UnlockAchievement(19);
			this.enabled = false;
		}
	}


}
