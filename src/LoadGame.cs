/*
 * Activates the Play Games platform at startup. It then loads the main menu when a language is
 * stored, or spawns the language selector otherwise.
 */
using UnityEngine;
using GooglePlayGames;

public class LoadGame : MonoBehaviour 
{
	public GameObject languagesSelector;

	void Awake()
	{
		PlayGamesPlatform.Activate();
	}

	// Use this for initialization
	void Start () 
	{
		if(GlobalController.global.globalVariables.language != null)
			Application.LoadLevel("Main menu");
		else
		{
			Instantiate(languagesSelector, gameObject.transform.position, Quaternion.identity);
		}
	}
}
