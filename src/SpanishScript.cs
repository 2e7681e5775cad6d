/*
 * On start, swaps this object's sprite to the Spanish or Portuguese image when that language is
 * stored; otherwise the assigned sprite stays.
 */
using UnityEngine;

public class SpanishScript : MonoBehaviour {
	public Sprite spa;
	public Sprite br;

	void Start (){
		if(GlobalController.global.globalVariables.language == "Espanol")
		{
			this.GetComponent<SpriteRenderer>().sprite = spa;
		}

		if(GlobalController.global.globalVariables.language == "Portugues")
		{
			this.GetComponent<SpriteRenderer>().sprite = br;
		}
	}
}
