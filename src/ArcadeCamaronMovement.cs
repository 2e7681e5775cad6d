using UnityEngine;

/// <summary>
/// The arcade runner: its speed, in RPS as the HUD shows it, follows the tap bar from x 15 on, and a
/// speed under 1 ends the run.
/// </summary>
public class ArcadeCamaronMovement : MonoBehaviour {

	public static ArcadeCamaronMovement move;
	Animator anim;
	// The same push StartCamaronScript gives the story runner.
	float speed = 15;
	public GameObject gameOverScreen;
	public bool gameOver;
	bool start = true;

	void Awake()
	{
		anim = GetComponent<Animator>();
		move = this;
	}

	void FixedUpdate () 
	{
		// Speed stays at the push until the runner reaches x 15, as in SpeedRegulatorScript.
		if(start)
		{
			if(gameObject.transform.position.x >= 15)
				start = false;
		}
		else if(!gameOver)
		{
			// movingType 1 to 4 changes speed by +2, +1, -2 or -8 per second.
			if(ArcadeTopStuff.topInstance.movingType == 1)
				speed += 2*Time.deltaTime;
			else if(ArcadeTopStuff.topInstance.movingType == 2)
				speed += 1*Time.deltaTime;
			else if(ArcadeTopStuff.topInstance.movingType == 3)
				speed -= 2*Time.deltaTime;
			else if(ArcadeTopStuff.topInstance.movingType == 4)
				speed -= 8*Time.deltaTime;
		}
		ArcadeCityController.arcadeController.showSpeed = speed;
		Records();

		// Under 1 RPS, as when DamageCamaron sets 0, the run ends; gameOver makes sure only one
		// game-over screen is created.
		if((int)getH() < 1)
		{
			speed = 0;
			ArcadePauseButton.pause.press = 1;
			if(!gameOver)
			{
				gameOver = true;
				ArcadeCityController.arcadeController.StopDistance();
				Instantiate(gameOverScreen, gameObject.transform.position, Quaternion.identity);
			}
			Destroy(gameObject, 1);
		}
		Move(getH());
	}

	/// <summary>
	/// Records are raised only, never lowered, and saved only when the mode's record rises.
	/// </summary>
	void Records()
	{
		if((int)speed > ArcadeCityController.arcadeController.maxRPS)
			ArcadeCityController.arcadeController.maxRPS = (int)speed;
		int maxRPS = ArcadeCityController.arcadeController.maxRPS;
		string mode = ArcadeCityController.arcadeController.mode;
		Arcade records = GlobalController.global.arcadeVariables;

		if(mode == "Normal" && maxRPS > records.normal.nMaxRPS)
			records.normal.nMaxRPS = maxRPS;
		else if(mode == "Inverted" && maxRPS > records.inverted.iMaxRPS)
			records.inverted.iMaxRPS = maxRPS;
		else if(mode == "Coffee Much" && maxRPS > records.coffeeMuch.cMaxRPS)
			records.coffeeMuch.cMaxRPS = maxRPS;
		else
			return;
		if(maxRPS > GlobalController.global.globalVariables.maxRPS)
			GlobalController.global.globalVariables.maxRPS = maxRPS;
		GlobalController.global.Save();
	}

	public float getH()
	{
		return speed;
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
}
