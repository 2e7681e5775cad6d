/*
 * Sets the player's horizontal velocity from a speed in undivided units, divided by the
 * controller's division on each physics step. Once normalSpeed is set, the speed follows the
 * battle manager's camRPS. When the divided speed falls below 1, the speed is zeroed, the pause
 * press count is set to 1, a game over screen spawns once and the object is destroyed a second
 * later.
 */
using UnityEngine;
using System.Collections;

public class CamaronMovement : MonoBehaviour {

	public static CamaronMovement move;
	Animator anim;
	float speed = 5;
	public GameObject gameOverScreen;
	bool gameOver;

	void Awake()
	{
		anim = GetComponent<Animator>();
		move = this;
	}

	// Use this for initialization
	void Start () 
	{
		StartCoroutine ("SetSpeed");
	}
	void FixedUpdate () 
	{
		if(CityBossController.controller.normalSpeed)
		{
			speed = BossBattleSpeedManager.spdRegul.camRPS;
		}

		if((int)getH() <= 0)
		{
			speed = 0;
			PauseButton.pause.press = 1;
			if(!gameOver)
			{
				Instantiate (gameOverScreen, gameObject.transform.position, Quaternion.identity);
				gameOver = true;
			}
			Destroy (gameObject,1);
		}
		Move(speed / CityBossController.controller.division);
	}

	public float getH()
	{
		return speed / CityBossController.controller.division;
	}

	public void setH(float newSpeed)
	{
		speed = newSpeed;
	}

	public void Move(float move)
	{
		rigidbody2D.velocity = new Vector2(move, rigidbody2D.velocity.y);
		anim.SetFloat ("Speed", speed);
	}
	
	IEnumerator SetSpeed()
	{
		yield return new WaitForSeconds(0.01f);
		speed = 5 * CityBossController.controller.division;
	}

}
