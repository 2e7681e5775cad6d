using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Arcade mode button; exactly one of the flags is meant to be set per button object.
/// </summary>
public class ArcadeButtons : MonoBehaviour 
{
	public bool normal;
	public bool inverted;
	public bool coffeMuch;

	// Update is called once per frame
	void Update () 
	{
		//Cheks if the touch is inside of the buttons area

		
		if (Input.touchCount > 0)
		{
			// if there is a touch at the area to check, change the buttons
			if (Input.GetTouch(0).phase == TouchPhase.Began)
				checkTouch(Input.GetTouch(0).position);
		}
		// if theres no touch check if theres a mouse click
		else if (Input.GetMouseButtonDown(0))
		{
			// With no touches active, a mouse click is used so the button also works in the editor
			// and on desktop.
			checkTouch(Input.mousePosition);
		}
	}

	//Cheks if the point (pos) is inside of the button
	void checkTouch(Vector3 pos)
	{
		Vector3 wp = Camera.main.ScreenToWorldPoint(pos);
		Vector2 touchPos = new Vector2(wp.x, wp.y);
		Collider2D hit = Physics2D.OverlapPoint(touchPos);
		if(hit)
		{
			// Hit matching is done by GameObject name, so button names in the scene must be
			// unique.
			if(hit.transform.gameObject.name == gameObject.name)
			{
				if(normal)
				{
					SoundEffectsHelper.Instance.MakeButtonSound();

					StartCoroutine(ArcadeStarter("Normal"));
				}
				else if(inverted)
				{
					SoundEffectsHelper.Instance.MakeButtonSound();
					
					StartCoroutine(ArcadeStarter("Inverted"));
				}
				else if(coffeMuch)
				{
					SoundEffectsHelper.Instance.MakeButtonSound();
					
					StartCoroutine(ArcadeStarter("Coffee Much"));
				}
			}
		}
	}

	/// <summary>
	/// The three selector flags are written together so that only one mode is active.
	/// </summary>
	IEnumerator ArcadeStarter(string mode)
	{
		if(mode == "Normal")
		{
			ArcadeSelectorScript.arcade.normal = true;
			ArcadeSelectorScript.arcade.inverted = false;
			ArcadeSelectorScript.arcade.coffeeMuch = false;
		}
		else if(mode == "Inverted")
		{
			ArcadeSelectorScript.arcade.normal = false;
			ArcadeSelectorScript.arcade.inverted = true;
			ArcadeSelectorScript.arcade.coffeeMuch = false;
		}
		else if(mode == "Coffee Much")
		{
			ArcadeSelectorScript.arcade.normal = false;
			ArcadeSelectorScript.arcade.inverted = false;
			ArcadeSelectorScript.arcade.coffeeMuch = true;
		}
		// A short delay before the load, presumably so the button sound can start.
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("City Arcade");
	}
}
