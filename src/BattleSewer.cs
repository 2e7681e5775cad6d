/*
 * Each sewer flips a coin at spawn to become active, but only once the battle has started and the
 * shake timer has not set timeDown. The player's first touch arms an active sewer; a tank that
 * later touches it is damaged if it was armed and recovers if not.
 */
using UnityEngine;

public class BattleSewer : MonoBehaviour {

	Animator anim;
	bool crash = true;
	bool able;
	int n;
	bool tankReady;


	void Awake()
	{
		anim = GetComponent<Animator>();
	}

	// Use this for initialization
	void Start () 
	{
		if(CityBossController.controller.startBattle)
		{
			if(!CityBossController.controller.timeDown)
			{
				Result();
			}
			else
			{
				able = false;
			}
		}
		else
		{
			able = false;
		}
	}

	void Result()
	{
		// Range with int bounds excludes the top, so n is 0 or 1 and the sewer is active half the
		// time.
		n = UnityEngine.Random.Range (0,2);
		if(n == 0)
		{
			able = false;
		}
		else
		{
			able = true;
			anim.SetTrigger ("Able");
		}
	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			if(crash && able)
			{
				anim.SetTrigger ("CamReach");
				tankReady = true;
				SoundsMakerScript.sounds.SoundMaker ("Sewer", able);
			}
			crash = false;
		}
		if(coll.gameObject.tag == "Tank" && able)
		{
			if(tankReady)
			{
				CityBossController.controller.DamageTank();
				anim.SetTrigger("TankReach");
			}
			else
			{
				CityBossController.controller.RecoverTank();
				anim.SetTrigger("TankReach");
			}
			
		}

	}


}
