/*
 * Before the battle starts, the tank drives at 1.2 times the controller's camRPS, divided by
 * division; after that, it matches the player's divided speed less 0.2. StartShooting marks the
 * battle as started and launches a loop that fires a random frying pan, flashes its muzzle effect,
 * then waits waitTime times division. StopShooting ends the loop, and StartExplosions plays three
 * child effects.
 */
using UnityEngine;
using System.Collections;

public class TankScript : MonoBehaviour {

	public static TankScript tank;
	public GameObject[] fryingPan;
	public float waitTime = 0.5f;
	public float speed = 5;
	Vector3 shootPos;
	int panIndex;
	/// <summary>
	/// Child particle systems; indexes 0, 2, 4, 6 and 8 are used, so at least nine are needed.
	/// </summary>
	ParticleSystem[] shoots;

	void Awake()
	{
		tank = this;
		shoots = GetComponentsInChildren<ParticleSystem>();
	}

	void Start ()
	{
		speed = CityBossController.controller.camRPS * 1.2f;
	}

	void FixedUpdate () 
	{
		if(!CityBossController.controller.startBattle)
		{
			speed = CityBossController.controller.camRPS * 1.2f;
			Move (speed);
		}
		else
		{
			rigidbody2D.velocity = new Vector2(CamaronMovement.move.getH()-0.2f , rigidbody2D.velocity.y);
		}
	}

	public void Move(float move)
	{
		rigidbody2D.velocity = new Vector2(move / CityBossController.controller.division , rigidbody2D.velocity.y);
	}

	 IEnumerator Shoot()
	{
		int i =0;
		while(i < 100)
		{
			panIndex = UnityEngine.Random.Range(0,fryingPan.Length);
			fryingPan[panIndex].name = "Friyng Pan"+i;
			// Index 0 fires from y -1 at z 5, and every other prefab fires from y -5 at z 0.
			if(panIndex == 0)
			{
				shootPos = new Vector3(gameObject.transform.position.x+12,-1,5);
				shoots[0].Play ();
				Instantiate(fryingPan[panIndex],shootPos,Quaternion.identity);
				yield return new WaitForSeconds(waitTime/2);
				shoots[0].Stop ();
			}
			else
			{
				shootPos = new Vector3(gameObject.transform.position.x+12,-5,0);
				shoots[2].Play ();
				Instantiate(fryingPan[panIndex],shootPos,Quaternion.identity);
				yield return new WaitForSeconds(waitTime/2);
				shoots[2].Stop ();
			}
			if(i >= 99)
				i = 0;
			yield return new WaitForSeconds(waitTime * CityBossController.controller.division);
			i ++ ;
		}
	}

	public void StartShooting()
	{
		CityBossController.controller.startBattle = true;
		StartCoroutine("Shoot");
	}

	public void StopShooting()
	{
		StopCoroutine("Shoot");
	}

	public void StartExplosions()
	{
		StartCoroutine("Explosions");
	}

	IEnumerator Explosions()
	{
		shoots[4].Play ();
		yield return new WaitForSeconds(0.2f);
		shoots[6].Play ();
		yield return new WaitForSeconds(0.2f);
		shoots[8].Play ();
	}

}
