using UnityEngine;

/// <summary>
/// Persistent holder for the chosen difficulty, carried across scene loads.
/// </summary>
public class DifficultyScript : MonoBehaviour 
{
	public static DifficultyScript difficultyClass;	// static instance of instance class
	public int difficulty;

	void Awake () 
	{
		// Set before the duplicate check, so a duplicate is also marked persistent before it is
		// destroyed.
		DontDestroyOnLoad(gameObject);					// make this game object not destroy when load another scene

		if (difficultyClass != null) 			// if the class exists
			Destroy(gameObject);						// destroy the game object
		else 								// if the class does not exist
			difficultyClass = this;					// the instance class point to this instance class
	}

	void Start () 
	{
		// Start resets the value to Basic (3) only once, when the first instance starts.
		difficulty = 3;
	}

	public void setDifficulty(int dif)
	{
		difficulty = dif;
	}
}
