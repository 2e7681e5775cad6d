using UnityEngine;

public class WatchGrabScript : MonoBehaviour {
	
	private void OnTriggerEnter2D(Collider2D coll) {
		if(coll.gameObject.tag == "Player") {
			// Each watch picked up adds one to the round's count, then the pickup is removed so it
			// cannot count twice.
			ControllerScript.cityController.watchCount++;
			
			Destroy(gameObject);
		}
	}
}
