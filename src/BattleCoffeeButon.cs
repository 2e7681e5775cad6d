using UnityEngine;

public class BattleCoffeeButon : MonoBehaviour {

	public static BattleCoffeeButon coffeeIns;
	public GameObject background;
	public GameObject middleground;
	Animator backAnim;
	Animator midAnim;

	void Awake()
	{
		coffeeIns = this;
		backAnim = background.GetComponent<Animator>();
		midAnim = middleground.GetComponent<Animator>();
	}

	/// <summary>
	/// A tap or left click on this button's collider uses a coffee, as CoffeeButtonScript does in
	/// the story run; nothing else in the battle calls UseCoffee.
	/// </summary>
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D hit = Physics2D.OverlapPoint(new Vector2(wp.x, wp.y));
			if(hit && hit.gameObject == gameObject)
			{
				UseCoffee();
			}
		}
	}

	public void UseCoffee()
	{
		// Does nothing when no coffee is left.
		if(CoffeeCounterScript.counter.coffeeCounter > 0)
		{
			CityBossController.controller.coffeAny = true;
			CitySoundEffects.sound.MakeSodaOpenSound();
			backAnim.SetTrigger("CoffeUsed");
			midAnim.SetTrigger("CoffeUsed");
			// 100 / 10 is the integer 10. SpeedModifier multiplies by ratio again, so realRPS
			// gains 10 and camRPS gains 10 / ratio. With 120/100 that is +10 and +8.33.
			float ratio = BossBattleSpeedManager.spdRegul.realRPS / BossBattleSpeedManager.spdRegul.camRPS ;
			BossBattleSpeedManager.spdRegul.SpeedModifier(100 / 10 / ratio);
			CoffeeCounterScript.counter.coffeeCounter--;
		}
	}
}
