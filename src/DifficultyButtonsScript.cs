using UnityEngine;

public class DifficultyButtonsScript : MonoBehaviour 
{
	public bool easy;
	public bool basic;
	public bool tough;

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
			if(hit.transform.gameObject.name == gameObject.name)
			{
				if(easy)
				{
					SoundEffectsHelper.Instance.MakeButtonSound();

					// Lower numbers mean harder settings here: Easy 4, Basic 3, Tough 2.
					DifficultyScript.difficultyClass.setDifficulty(4);
					Application.LoadLevel("City");
				}
				else if(basic)
				{
					SoundEffectsHelper.Instance.MakeButtonSound();

					DifficultyScript.difficultyClass.setDifficulty(3);
					Application.LoadLevel("City");
				}
				else if(tough)
				{
					SoundEffectsHelper.Instance.MakeButtonSound();

					DifficultyScript.difficultyClass.setDifficulty(2);
					Application.LoadLevel("City");
				}
				// Reached by any touch on this object, even when no flag is set.
				GlobalController.global.UnlockAchievement(0);
			}
		}
	}
}
