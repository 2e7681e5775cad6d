using UnityEngine;

public class CoffeeButtonScript : MonoBehaviour {
	
	public static CoffeeButtonScript coffeeButton;
	
	public GameObject background;
	public GameObject middleground;
	
	private Animator backAnim;
	private Animator midAnim;
	
	private void Awake() {
		coffeeButton = this;
		
		backAnim = background.GetComponent<Animator>();
		midAnim = middleground.GetComponent<Animator>();
	}
	
	/// <summary>
	/// A tap or left click on this button's collider uses a coffee, found the way ChangeSideButton
	/// finds its own taps; nothing else in the story run calls UseCoffee.
	/// </summary>
	private void Update() {
		if(Input.GetMouseButtonDown(0)) {
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Collider2D hit = Physics2D.OverlapPoint(new Vector2(wp.x, wp.y));
			if(hit && hit.gameObject == gameObject) {
				UseCoffee();
			}
		}
	}
	
	/// <summary>
	/// Does nothing with no coffee; otherwise plays effects, boosts speed by 10, spends one coffee
	/// and records it for achievement 4.
	/// </summary>
	public void UseCoffee() {
		if(CoffeeCounterScript.counter.coffeeCounter > 0){
			ControllerScript.cityController.coffeAny = true;
			
			CitySoundEffects.sound.MakeSodaOpenSound();
			
			backAnim.SetTrigger("CoffeUsed");
			midAnim.SetTrigger("CoffeUsed");
			SpeedRegulatorScript.spdRegul.SpeedModifier(10);
			CoffeeCounterScript.counter.coffeeCounter--;
			
			GlobalController.global.globalVariables.coffeesUsed++;
			GlobalController.global.UnlockAchievement(4);
			
			// Fills the tap bar to its 400 maximum only in the City scene, where CityTopStuff
			// exists.
			if(Application.loadedLevelName == "City")
			{
				CityTopStuff.topInstance.impulseSize = 400f;
			}
		}
	}
}
