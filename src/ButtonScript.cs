using UnityEngine;

/// <summary>
/// Main menu page button. Pag-2 must exist in the scene, or Start fails.
/// </summary>
public class ButtonScript : MonoBehaviour 
{
	public bool story;
	public bool arcade;
	public bool howTo;
	public bool shrimpC;
	public bool back;
	private GameObject pag2;
	private Animator pag2Anim;
	
	// Use this for initialization
	void Start () 
	{
		pag2 = GameObject.Find("Pag-2");
		pag2Anim = pag2.GetComponent<Animator>();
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
				if(story)
				{
					// Each language has its own animator trigger; any language other than Espanol
					// or Portugues uses the English one.
					if(GlobalController.global.globalVariables.language == "Espanol")
						pag2Anim.SetTrigger("StoryESP");
					else if(GlobalController.global.globalVariables.language == "Portugues")
						pag2Anim.SetTrigger("StoryBR");
					else
						pag2Anim.SetTrigger("Story");

					MoveMainButtons.move.RestoreBackButton();
					// The story page puts the story buttons in place and moves the arcade buttons
					// aside; the arcade branch does the reverse.
					MoveMainButtons.move.RestoreStoryButtons();

					SoundEffectsHelper.Instance.MakeTurnPageSound();
				}
				else if(arcade)
				{
					if(GlobalController.global.globalVariables.language == "Espanol")
						pag2Anim.SetTrigger("ArcadeESP");
					else if(GlobalController.global.globalVariables.language == "Portugues")
						pag2Anim.SetTrigger("ArcadeBR");
					else
						pag2Anim.SetTrigger("Arcade");

					MoveMainButtons.move.RestoreBackButton();
					MoveMainButtons.move.MoveStoryButtons();

					SoundEffectsHelper.Instance.MakeTurnPageSound();
				}
				else if(howTo)
				{
					SoundEffectsHelper.Instance.MakeButtonSound();

					Application.LoadLevel("Tutorial");
				}
				else if(shrimpC)
				{
					SoundEffectsHelper.Instance.MakeButtonSound();
					
					Application.LoadLevel("Shrimp Chronicles Reloaded");
				}
				else if(back)
				{
					// Back turns the page and pushes the back button off-screen again.
					pag2Anim.SetTrigger("Back");
					MoveMainButtons.move.MoveBackButton();

					SoundEffectsHelper.Instance.MakeTurnPageSound();
				}
			}
		}
	}
}
