/*
 * Watches for a second finger starting a touch, or a right mouse click, and converts that point to
 * world space. If the 2D collider under the point belongs to an object named like this one, it
 * sets the shared shake flag.
 */
using UnityEngine;

public class ChangeSideButton : MonoBehaviour 
{
	public static ChangeSideButton changeSide;
	public Animator buttonAnim;
	
	private void Awake()
	{
		changeSide = this;
		buttonAnim = GetComponent<Animator>();
	}
	
	private void Update() {
		// With two or more touches only the second is checked; the mouse is read only when fewer
		// than two touches exist.
		if(Input.touchCount > 1)
		{
			if(Input.GetTouch(1).phase == TouchPhase.Began)
			{
				checkTouch(Input.GetTouch(1).position);
			}
		}
		else if(Input.GetMouseButtonDown(1))
		{
			checkTouch(Input.mousePosition);
		}
	}
	
	private void checkTouch(Vector3 pos) {
		Vector3 wp = Camera.main.ScreenToWorldPoint(pos);
		Vector2 touchPos = new Vector2(wp.x, wp.y);
		Collider2D hit = Physics2D.OverlapPoint(touchPos);
		// The match is by name, not reference, so any object sharing this name also triggers the
		// shake.
		if(hit && hit.transform.gameObject.name == gameObject.name)
		{
			ShakeScript.shakeInstance.hit = true;
		}
	}
}
