/*
 * Central state for the boss battle. Start copies the story run's results from TemporaryData,
 * destroys that object three seconds later and seeds the coffee counter. Update runs a shake timer
 * that sets timeUp or timeDown, and these decide whether buildings or sewers can spawn active.
 * DamageTank and RecoverTank move the tank's ten health points along with the health bar; the hit
 * that empties it starts Finish, which records the clear, unlocks achievements and saves.
 */
using UnityEngine;
using System.Collections;

public class CityBossController : MonoBehaviour {

	public static CityBossController controller;
	public float realRPS;
	public float camRPS;
	public int watches;
	public int maxRPS;
	public string difficulty;
	public int division;
	public int coffeeCounter;
	public bool normalSpeed;
	public bool startBattle;
	public bool timeUp,timeDown;
	/// <summary>
	/// Seconds a shake direction has been held, shared by both directions. Only ReTimer resets it,
	/// so a flag set after two seconds stays set.
	/// </summary>
	float timer;
	public GameObject tank;
	public GameObject lvlComplete;
	/// <summary>
	/// Bar width per health point: ten points of 50 make the 500-wide bar.
	/// </summary>
	float healthReduction = 50;
	int tankHealth = 10;
	int hit;
	public bool hitAny,coffeAny;
	public bool disableFry;


	void Awake()
	{
		controller = this;
	}

	// Use this for initialization
	void Start () 
	{
		realRPS = TemporaryData.tempInstance.realRPS;
		camRPS = TemporaryData.tempInstance.camRPS;
		watches = TemporaryData.tempInstance.watches;
		maxRPS = TemporaryData.tempInstance.maxRPS;
		difficulty = TemporaryData.tempInstance.difficulty;
		division = TemporaryData.tempInstance.division;
		coffeeCounter = TemporaryData.tempInstance.coffeeCounter;
		coffeAny = TemporaryData.tempInstance.coffeAny;
		Destroy(TemporaryData.tempInstance.gameObject, 3.0f);
		SetVariables();
	}

	void Update()
	{
		if(startBattle)
		{
			// up is checked first, so while both are set only timeUp can become true.
			if(ShakeScript.shakeInstance.up)
			{
				timer += Time.deltaTime;
				if(timer > 2)
				{
					timeUp = true;
				}
			}
			else if(ShakeScript.shakeInstance.down)
			{
				timer += Time.deltaTime;
				if(timer > 2)
				{
					timeDown = true;
				}
			}
		}
	}


	public void ReTimer()
	{
		timer = 0;
		timeUp =false;
		timeDown = false;
	}

	void SetVariables()
	{
		CoffeeCounterScript.counter.coffeeCounter = coffeeCounter;
	}

	/// <summary>
	/// Called when the camera starts following. It hands the story run's speeds to the battle speed
	/// manager and makes the player follow its camRPS.
	/// </summary>
	public void RestoreSpeed()
	{
		normalSpeed = true;
		BossBattleSpeedManager.spdRegul.realRPS = realRPS;
		BossBattleSpeedManager.spdRegul.camRPS = camRPS;

	}

	public void SpawnTank(Vector3 tankPosition)
	{
		Instantiate(tank,tankPosition,Quaternion.identity);
	}

	public void DamageTank()
	{
		// At zero health, later hits do nothing, so Finish starts only once.
		if(tankHealth > 0)
		{
			BattleTopStuff.topInstance.healthSize -= healthReduction;
			tankHealth--;
			// On the hit that takes it to zero health the tank stops shooting, drops to sorting
			// order 0, explodes, and Finish runs.
			if(tankHealth == 0)
			{
				disableFry = true;
				TankScript.tank.StopShooting();
				TankScript.tank.gameObject.GetComponentInChildren<SpriteRenderer>().sortingOrder = 0;
				TankScript.tank.StartExplosions();
				GlobalController.global.UnlockAchievement(15);
				PauseButton.pause.press++;
				StartCoroutine(Finish());
			}
		}
	}

	public void RecoverTank()
	{
		hit ++;
		// Every second call restores one point. At 7 health, two calls give 8 and widen the bar by
		// 50; at 10 or 0, the pair passes with no change.
		if(hit == 2)
		{
			if(tankHealth < 10 && tankHealth > 0)
			{
				BattleTopStuff.topInstance.healthSize += healthReduction;
				tankHealth++;
			}
			hit = 0;
		}
	}

	IEnumerator Finish()
	{
		Destroy(TankScript.tank.gameObject, 2);
		BossBattleSpeedManager.spdRegul.camRPS = 5* division;
		yield return new WaitForSeconds(0.5f);
		GlobalController.global.globalVariables.finishedTimes ++;

		// These are exact matches, so the achievements unlock only on the 15th and 50th clears.
		if(GlobalController.global.globalVariables.finishedTimes == 15)
		{
			GlobalController.global.UnlockAchievement(11);
			yield return new WaitForSeconds(0.2f);
		}
		if(GlobalController.global.globalVariables.finishedTimes == 50)
		{
			GlobalController.global.UnlockAchievement(18);
			yield return new WaitForSeconds(0.2f);
		}
		if(difficulty == "Easy")
		{
			GlobalController.global.storyVariables.easy.eCleared = true;
			GlobalController.global.storyVariables.easy.eCCount++;
			GlobalController.global.UnlockAchievement(6);
			yield return new WaitForSeconds(0.2f);
			if(controller.watches == 8)
			{
				GlobalController.global.UnlockAchievement(8);
				yield return new WaitForSeconds(0.2f);
			}
		}
		else if(difficulty == "Basic")
		{
			GlobalController.global.storyVariables.basic.bCleared = true;
			GlobalController.global.storyVariables.basic.bCCount++;
			GlobalController.global.UnlockAchievement(1);
			yield return new WaitForSeconds(0.2f);
			if(controller.watches == 8)
			{
				GlobalController.global.UnlockAchievement(5);
				yield return new WaitForSeconds(0.2f);
			}
		}
		else if(difficulty == "Tough")
		{
			GlobalController.global.storyVariables.tough.tCleared = true;
			GlobalController.global.storyVariables.tough.tCCount++;
			GlobalController.global.UnlockAchievement(9);
			yield return new WaitForSeconds(0.2f);
			if(controller.watches == 8)
			{
				GlobalController.global.UnlockAchievement(16);
				yield return new WaitForSeconds(0.2f);
			}
			// On Tough both checks apply, so eight watches unlocks both 16 and 10.
			if(controller.watches >= 6)
			{
				GlobalController.global.UnlockAchievement(10);
				yield return new WaitForSeconds(0.2f);
			}
		}
		// hitAny is set when a frying pan hits the player. coffeAny starts from the story run and
		// is set again by any coffee used in battle.
		if(!hitAny)
		{
			GlobalController.global.UnlockAchievement(13);
			yield return new WaitForSeconds(0.2f);
		}
		if(!coffeAny)
		{
			GlobalController.global.UnlockAchievement(14);
			yield return new WaitForSeconds(0.2f);
		}
		if(GlobalController.global.storyVariables.easy.eCleared && GlobalController.global.storyVariables.basic.bCleared && GlobalController.global.storyVariables.tough.tCleared)
		{
			GlobalController.global.globalVariables.arcadeI = true;
		}
		Instantiate(lvlComplete,gameObject.transform.position,Quaternion.identity);
		GlobalController.global.Save();
	}

}
