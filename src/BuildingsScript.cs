/*
 * Flips a coin at spawn to make this building active, only once the battle has started and the
 * shake timer has not set timeUp. The player's first touch arms an active building and plays its
 * sound; a tank that later touches an active building is damaged if it was armed and recovers if
 * not.
 */
using UnityEngine;

public class BuildingsScript : MonoBehaviour {

	Animator anim;
	bool crash = true;
	bool able;
	int n;
	bool tankReady;

	public bool building1;
	public bool building2;
	public bool building3;
	public bool building4;
	public bool building5;


	void Awake()
	{
		anim = GetComponent<Animator>();
	}

	// Use this for initialization
	void Start () 
	{
		if(CityBossController.controller.startBattle)
		{
			if(!CityBossController.controller.timeUp)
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
				// Each set building flag plays its own sound, so no flag set plays nothing and
				// several set play several.
				if(building1)
				{
					SoundsMakerScript.sounds.SoundMaker ("Building1", able);
				}
				if(building2)
				{
					SoundsMakerScript.sounds.SoundMaker ("Building2", able);
				}
				if(building3)
				{
					SoundsMakerScript.sounds.SoundMaker ("Building3", able);
				}
				if(building4)
				{
					SoundsMakerScript.sounds.SoundMaker ("Building4", able);
				}
				if(building5)
				{
					SoundsMakerScript.sounds.SoundMaker ("Building5", able);
				}
			}
			// Cleared on the first player touch whether or not the building was active, so later
			// touches never arm it.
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
