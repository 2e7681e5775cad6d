/*
 * Once hit is set true, disables this object's 2D collider on each later frame.
 */
using UnityEngine;

public class CouchScript : MonoBehaviour {
	
	public bool hit;
	
	private void Awake() {
		hit = false;
	}
	
	private void Update() {
		if(hit) {
			collider2D.enabled = false;
		}
	}
}
