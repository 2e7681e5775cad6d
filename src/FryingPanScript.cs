/*
 * A frying pan flies right at a speed fixed at spawn from the controller's camRPS. Touching the
 * player slows the player; touching the player or a trail stops the pan horizontally, sends it up
 * or down and destroys it two seconds later. Every pan destroys itself once disableFry is set.
 */
using UnityEngine;

public class FryingPanScript : MonoBehaviour {

	float speed = 5;
	bool hit;
	float speedReduction;

	void Start()
	{
		// With division 10, camRPS 80 gives speed 10, and camRPS 200 gives 200 / 10 * 1.2 = 24.
		if(CityBossController.controller.camRPS < 100)
		{
			speed = 100 / CityBossController.controller.division;
		}
		else
		{
			speed = (CityBossController.controller.camRPS / CityBossController.controller.division) *1.2f;
		}
		speedReduction = CityBossController.controller.camRPS / 10 ;
	}

	// Update is called once per frame
	void FixedUpdate ()
	{
		if(!hit)
		{
			Move (speed);
		}
		else
		{
			Move (0 * speed , speed);
		}
	
	}

	void Update()
	{
		if(CityBossController.controller.disableFry)
			Destroy(gameObject);
	}

	void Move(float move)
	{
		rigidbody2D.velocity = new Vector2(move, rigidbody2D.velocity.y);
	}

	void Move(float move, float vertical)
	{
		if(gameObject.transform.position.z == 0)
		{
			rigidbody2D.velocity = new Vector2(move, -1 * vertical);
		}
		else
		{
			rigidbody2D.velocity = new Vector2(move, vertical);
		}
	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "Player")
		{
			BossBattleSpeedManager.spdRegul.SpeedModifier(-1 * speedReduction);
			hit = true;
			Destroy(gameObject,2);
			CityBossController.controller.hitAny = true;
		}
		if(coll.gameObject.tag == "Trail")
		{
			hit = true;
			Destroy(gameObject,2);
		}

	}
}
