/*
 * Measures this object's rendered width at Start and hands it to SpawnScript's lastSize.
 */
using UnityEngine;

public class BuildingSizeScript : MonoBehaviour {

	public float lastSize;

	private void Start(){
		lastSize = gameObject.renderer.bounds.max.x - gameObject.renderer.bounds.min.x;
		
		SpawnScript.spawn.lastSize = lastSize;
	}
}
