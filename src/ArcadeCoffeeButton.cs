/*
 * Spends a coffee when one is left: plays the soda sound, triggers both background animations,
 * raises speed by 10, counts it in global stats, sets the top bar impulse to 400 and decrements
 * the counter. SetBackgroundAnim switches both animators to their Much state for Coffee Much mode.
 */
using UnityEngine;

public class ArcadeCoffeeButton : MonoBehaviour {

	public static ArcadeCoffeeButton coffeeButton;
	public GameObject background;
	public GameObject middleground;
	private Animator backAnim;
	private Animator midAnim;

	void Awake(){
		coffeeButton = this;
		backAnim = background.GetComponent<Animator>();
		midAnim = middleground.GetComponent<Animator> ();
	}

	public void UseCoffee(){
		if (CoffeeCounterScript.counter.coffeeCounter > 0) {
			CitySoundEffects.sound.MakeSodaOpenSound ();
			backAnim.SetTrigger("CoffeUsed");
			midAnim.SetTrigger("CoffeUsed");
			ArcadeCamaronMovement.move.setH (ArcadeCamaronMovement.move.getH () + 10f);
			GlobalController.global.globalVariables.coffeesUsed++;
			ArcadeTopStuff.topInstance.impulseSize = 400f;
			CoffeeCounterScript.counter.coffeeCounter --;
		}
	}

	public void SetBackgroundAnim(){
		backAnim.SetBool ("Much", true);
		midAnim.SetBool ("Much", true);
		backAnim.SetTrigger ("CoffeUsed");
		midAnim.SetTrigger ("CoffeUsed");
	}
}
