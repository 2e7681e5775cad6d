/*
 * Destroys any object tagged Building, Coffee, Sewer or Watch that enters this trigger; other
 * tags, Player included, pass.
 */
using UnityEngine;

public class DestroyerScript : MonoBehaviour {

	private void OnTriggerEnter2D(Collider2D coll) {
		if(coll.gameObject.tag == "Building" || coll.gameObject.tag == "Coffee" || coll.gameObject.tag == "Sewer" || coll.gameObject.tag == "Watch") {
			Destroy(coll.gameObject);
		}
	}
}
