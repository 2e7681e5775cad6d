using UnityEngine;

/// <summary>
/// Main menu page layout: slides button groups on and off screen and gates the arcade modes.
/// </summary>
public class MoveMainButtons : MonoBehaviour 
{
	public static MoveMainButtons move;
	public 	GameObject backButton;
	private Vector3 backButtonPos;
	public 	GameObject buttonHolder;						// Main buttons StoryButtons Arcade Shrimp C. HowToPlay
	private Collider2D[] buttons;
	private Vector3 buttonHolderPos;						// Initial position of buttonHolder
	
	public 	GameObject storyButtons;						// The holder of storyButtons and arcade buttons change page
	public 	GameObject arcadeButtons;
	private Vector3 storyButtonsPos;						// Initial position of storyButtons holder
	private Collider2D[] arcadeButtonsArray;					// Array of buttons of arcadeButtons
	public 	bool normalUnlocked;							// Boolean status of Normal button
	public 	bool invertedUnlocked;							// Boolean status of Inverted button
	public 	bool coffeeUnlocked;							// Boolean status of Coffee Much button

	void Awake()
	{
		move = this;
		
		// Leftover session objects from arcade or gameplay are removed when the menu opens.
		if(TemporaryData.tempInstance != null)				// Destroy the instance of TemporaryData if there's one active
			Destroy(TemporaryData.tempInstance.gameObject);	// in the Main Menu scene
		if(ArcadeMusicScript.music != null)				// Destroy the music-instance of ArcadeMusicScript
			Destroy(ArcadeMusicScript.music.gameObject); 

		
		// Using 100 coffees unlocks Coffee Much permanently in global data.
		if(GlobalController.global.globalVariables.coffeesUsed >= 100)
			GlobalController.global.globalVariables.arcadeC = true;
		
		// normalUnlocked is not read from save data; it comes from the Inspector.
		invertedUnlocked = GlobalController.global.globalVariables.arcadeI;
		coffeeUnlocked = GlobalController.global.globalVariables.arcadeC;
	}

	// Use this for initialization
	void Start () 
	{
		backButtonPos = backButton.transform.position;
		MoveBackButton();

		buttons = buttonHolder.gameObject.GetComponentsInChildren<Collider2D>();
		buttonHolderPos = buttonHolder.gameObject.transform.position;

		storyButtonsPos = storyButtons.gameObject.transform.position;

		// The index order follows the child order, so Normal, Inverted and Coffee must stay the
		// first three collider children.
		arcadeButtonsArray = arcadeButtons.gameObject.GetComponentsInChildren<Collider2D>(); 
		
		if(!normalUnlocked)														// If normal button is not unlocked
			arcadeButtonsArray[0].gameObject.GetComponent<Collider2D>().enabled = false;		// Disable normal button
		else														// If normal button is unlocked
		{
			Animator animator = arcadeButtonsArray[0].gameObject.GetComponent<Animator>();	// Start normal button enlightened
			// Disabling the animator leaves an unlocked button lit instead of playing its locked
			// animation.
			animator.enabled = false;												
		}
		
		if(!invertedUnlocked)													// If inverted button is not unlocked
			arcadeButtonsArray[1].gameObject.GetComponent<Collider2D>().enabled = false;	// Disable inverted button
		else														// If inverted button is unlocked
		{
			Animator animator = arcadeButtonsArray[1].gameObject.GetComponent<Animator>();	// Start inverted button enlightened
			animator.enabled = false;
		}
		
		if(!coffeeUnlocked)											// If coffee button is not unlocked
			arcadeButtonsArray[2].gameObject.GetComponent<Collider2D>().enabled = false;	// Disable coffee button
		else														// If coffee button is unlocked
		{
			Animator animator = arcadeButtonsArray[2].gameObject.GetComponent<Animator>();	// Start coffee button enlightened
			animator.enabled = false;
		}
	}

	void Update () 
	{
		// Main buttons are clickable only while their holder is at its start position, so taps are
		// ignored while the page is moved away.
		if(buttonHolder.gameObject.transform.position != buttonHolderPos)
		{
			for(int i = 0; i < buttons.Length; i++)
				buttons[i].gameObject.GetComponent<Collider2D>().enabled = false;
		}
		else
		{
			for(int i = 0; i < buttons.Length; i++)
				buttons[i].gameObject.GetComponent<Collider2D>().enabled = true;
		}
	}
	
	public void MoveBackButton()
	{
		// "Hiding" means shifting 10 world units left of the start position, which is assumed to
		// be off-screen.
		backButton.transform.position = new Vector3(backButtonPos.x - 10, backButtonPos.y, backButtonPos.z);
	}
	
	public void RestoreBackButton()
	{
		backButton.transform.position = backButtonPos;
	}
	
	public void MoveStoryButtons()
	{
		// The story and arcade groups swap places; the inactive one is parked 20 units to the
		// right.
		storyButtons.transform.position = new Vector3(storyButtonsPos.x + 20, storyButtonsPos.y, storyButtonsPos.z);
		arcadeButtons.gameObject.transform.position = storyButtonsPos;
	}
	
	public void RestoreStoryButtons()
	{
		storyButtons.transform.position = storyButtonsPos;
		arcadeButtons.gameObject.transform.position = new Vector3(storyButtonsPos.x + 20, storyButtonsPos.y, storyButtonsPos.z);
	}
}
