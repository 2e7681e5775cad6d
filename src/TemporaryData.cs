using UnityEngine;

/// <summary>
/// The run's state carried from "City" into "City Boss Battle", kept across the level load.
/// </summary>
public class TemporaryData : MonoBehaviour 
{
	public static TemporaryData tempInstance;
	public float realRPS;
	public float camRPS;
	public int watches;
	public int maxRPS;
	public string difficulty;
	public int division;
	public int coffeeCounter;
	public bool coffeAny;

	void Awake () 
	{
		DontDestroyOnLoad(gameObject);

		if (tempInstance != null)
			Destroy(gameObject);
		else
			tempInstance = this;
	}

	/// <summary>
	/// Copies the speeds, the round's figures and the coffee left at the end of the round.
	/// </summary>
	public void SetVariables()
	{
		realRPS = SpeedRegulatorScript.spdRegul.realRPS;
		camRPS = SpeedRegulatorScript.spdRegul.camRPS;
		watches = ControllerScript.cityController.watchCount;
		maxRPS = ControllerScript.cityController.maxRPS;
		difficulty = ControllerScript.cityController.difficulty;
		division = ControllerScript.cityController.division;
		coffeAny = ControllerScript.cityController.coffeAny;
		coffeeCounter = CoffeeCounterScript.counter.coffeeCounter;
	}
}
