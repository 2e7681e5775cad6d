/*
 * May spawn one coffee copy at this object's x and z, at height 0.
 */
using UnityEngine;

public class CoffeeGenerator : MonoBehaviour {
	
	private int n;
	
	public GameObject coffee;
	private Vector3 coffePosition;
	
	private void Start() {
		n = Random.Range(1, 4);
		
		coffePosition = new Vector3(gameObject.transform.position.x, 0, gameObject.transform.position.z);
		
		// Range(1, 4) excludes 4, so only n = 3 spawns: one chance in three.
		if(n>2) {
			Instantiate(coffee, coffePosition, Quaternion.identity);
		}
	}
}
