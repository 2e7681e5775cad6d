/*
 * Shows the boss battle speed as "RPS: n", the real speed divided by the controller's division and
 * truncated. It only changes once the camera starts following, and it shows 0 after the tracked
 * object is destroyed.
 */
using UnityEngine;

public class BattleSpeedUpdater : MonoBehaviour {
	
	public static BattleSpeedUpdater speedUpd;
	public GUIText speedText;	
    public int speed;
    public GameObject camaron;

	void Awake()
	{
		speedUpd = this;
	}
	// Use this for initialization
	public void SettingUp () 
	{
		UpdateScore ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(camaron != null)
        {
			if(CameraBossScript.cameraInstance.start)
			{
				speed = (int)(BossBattleSpeedManager.spdRegul.realRPS / CityBossController.controller.division);
				UpdateScore ();
			}			
        }
		else
		{
			speed = 0;
			UpdateScore ();
		}
	}
	void UpdateScore()
	{
		speedText.text = "RPS: " + (speed);
	}
}
