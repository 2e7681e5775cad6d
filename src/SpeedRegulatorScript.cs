/*
 * Tracks the story run's real and camera speeds. After this object reaches x 15, Move changes both
 * speeds each frame by the current moving type and drains the impulse bar. Once realRPS reaches
 * the difficulty limit, camRPS is pinned at the limit and only realRPS keeps changing. Every frame
 * it also records the best divided speed on the controller; when that beats the stored best for
 * the difficulty, it saves it along with the global best.
 */
using UnityEngine;

public class SpeedRegulatorScript : MonoBehaviour {

	public static SpeedRegulatorScript spdRegul;
	public float realRPS;
	public float camRPS;
	/// <summary>
	/// 120 on Easy, 225 on Basic and 300 on any other difficulty.
	/// </summary>
	private float difficultyLimit;
	private float impulseReduction;
	int maxRPS;
	bool easy,basic,tough;
	bool start = true;
	void Awake()
	{
		spdRegul = this;

	}

	void Start()
	{

		if(ControllerScript.cityController.difficulty == "Easy")
		{
			easy = true;
			difficultyLimit = 120;
		}
		else if(ControllerScript.cityController.difficulty == "Basic")
		{
			basic = true;
			difficultyLimit = 225;
		}
		else 
		{
			tough = true;
			difficultyLimit = 300;
		}
		// This is integer division: with division 10, the impulse bar drains 20 per second.
		impulseReduction = 200 / ControllerScript.cityController.division;
	}

	// Update is called once per frame
	void Update () 
	{
		// Clamped before the move, so a frame's slowdown can leave the speed below zero until the
		// next frame.
		if(realRPS <0)
			realRPS = 0;

		if(start)
		{
			CheckCamaronPosition();
		}
		else 
		{
			Move();
		}

		if((int)(realRPS / ControllerScript.cityController.division) > maxRPS)
		{
			maxRPS = (int)(realRPS / ControllerScript.cityController.division);
			ControllerScript.cityController.maxRPS = maxRPS;
		}

		if(easy)
		{
			// Save runs only when this difficulty's best improves, not on every frame.
			if(maxRPS > GlobalController.global.storyVariables.easy.eMaxRPS)
			{
				GlobalController.global.storyVariables.easy.eMaxRPS = maxRPS;
				if(maxRPS > GlobalController.global.globalVariables.maxRPS)
				{
					GlobalController.global.globalVariables.maxRPS = maxRPS;
				}
				GlobalController.global.Save();

			}
		}
		else if(basic)
		{
			if(maxRPS > GlobalController.global.storyVariables.basic.bMaxRPS)
			{
				GlobalController.global.storyVariables.basic.bMaxRPS = maxRPS;
				if(maxRPS > GlobalController.global.globalVariables.maxRPS)
				{
					GlobalController.global.globalVariables.maxRPS = maxRPS;
				}
				GlobalController.global.Save();
			}
		}
		else if(tough)
		{
			if(maxRPS > GlobalController.global.storyVariables.tough.tMaxRPS)
			{
				GlobalController.global.storyVariables.tough.tMaxRPS = maxRPS;
				if(maxRPS > GlobalController.global.globalVariables.maxRPS)
				{
					GlobalController.global.globalVariables.maxRPS = maxRPS;
				}
				GlobalController.global.Save();
			}
		}


	}

	void CheckCamaronPosition()
	{
		if(gameObject.transform.position.x >= 15)
		{
			start = false;
		}
	}

	void Move()
	{
		
		if(realRPS < difficultyLimit)
		{
			// Types 1 and 2 speed up and types 3 and 4 slow down. Any other type leaves the speeds
			// alone, though the impulse drain below still runs.
			if(CityTopStuff.topInstance.movingType == 1)
			{
				realRPS += 2*Time.deltaTime;
				camRPS += 2*Time.deltaTime;
			}
			else if(CityTopStuff.topInstance.movingType == 2)
			{
				realRPS += 1*Time.deltaTime;
				camRPS += 1*Time.deltaTime;
			}
			else if(CityTopStuff.topInstance.movingType == 3)
			{
				realRPS -= 2*Time.deltaTime;
				camRPS -= 2*Time.deltaTime;
			}
			else if(CityTopStuff.topInstance.movingType == 4)
			{
				realRPS -= 8*Time.deltaTime;
				camRPS -= 8*Time.deltaTime;
			}
		}
		else 
		{
			camRPS = difficultyLimit;
			if(CityTopStuff.topInstance.movingType == 1)
			{
				realRPS += 2*Time.deltaTime;
			}
			else if(CityTopStuff.topInstance.movingType == 2)
			{
				realRPS += 1*Time.deltaTime;
			}
			else if(CityTopStuff.topInstance.movingType == 3)
			{
				realRPS -= 2*Time.deltaTime;
			}
			else if(CityTopStuff.topInstance.movingType == 4)
			{
				realRPS -= 8 *Time.deltaTime;
			}
		}
		CityTopStuff.topInstance.impulseSize -= impulseReduction * Time.deltaTime;
	}

	public void SpeedStarter(float change)
	{
		realRPS += change;
		camRPS += change; 
	}

	/// <summary>
	/// Unlike the battle manager's version, the change goes to both speeds equally and only camRPS
	/// is capped.
	/// </summary>
	public void SpeedModifier(float change)
	{
		realRPS += change;
		camRPS += change;
		if(camRPS > difficultyLimit)
			camRPS = difficultyLimit;
	}
}
