/*
 * On Player contact, adds one to the shared coffee count and removes this pickup.
 */
using UnityEngine;

public class CoffeGrabScript : MonoBehaviour {
	
	private void OnTriggerEnter2D(Collider2D coll) {
		if(coll.gameObject.tag == "Player") {
			CoffeeCounterScript.counter.coffeeCounter++;
			
			Destroy(gameObject);
		}
	}
}
