using UnityEngine;

public class GooglePlayLogIn : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// The silent sign-in runs only when not already logged in; it has no braces, so it covers
		// just the Authenticate call.
		if(GlobalController.global.logedIn == false)
		Social.localUser.Authenticate((bool success) =>
		                              {
			if (success)
			{
				GlobalController.global.logedIn = true;
			}
			else
			{
				GlobalController.global.logedIn = false;
			}
			});
	}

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
				// A manual tap retries sign-in even when already logged in, and the flag follows
				// the latest result.
				Social.localUser.Authenticate((bool success) =>
				                              {
					if (success)
					{
						GlobalController.global.logedIn = true;
					}
					else
					{
						GlobalController.global.logedIn = false;
					}
				});
			}
		}
	}
}
