/*
 * Persistent single holder of the chosen arcade mode flags, read by ArcadeCityController; later
 * copies destroy themselves.
 */
using UnityEngine;

public class ArcadeSelectorScript : MonoBehaviour {

	public static ArcadeSelectorScript arcade;
	public bool normal;
	public bool inverted;
	public bool coffeeMuch;
		
	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad (gameObject);
		if (arcade != null) {
			Destroy(gameObject);
		}else{
			arcade = this;
		}
	}
}
