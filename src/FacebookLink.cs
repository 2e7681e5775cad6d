using UnityEngine;

/// <summary>
/// Opens the studio's page in the external browser when this object is tapped.
/// </summary>
public class FacebookLink : MonoBehaviour 
{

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
				Application.OpenURL("https://studio-page.example/");
			}
		}
	}
}
