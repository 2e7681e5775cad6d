/*
 * Holds the coffee count on one static-reached instance; pickups add to it and using a coffee
 * subtracts one.
 */
using UnityEngine;

public class CoffeeCounterScript : MonoBehaviour {
	
	public static CoffeeCounterScript counter;
	
	public int coffeeCounter;
	
	private void Awake() {
		counter = this;
	}
}
