using UnityEngine;

public class SpeedUpdaterScript : MonoBehaviour {
	public GUIText speedText;	
    public int speed;
    public GameObject camaron;
	// Use this for initialization
	void Start () 
	{
		speed = 0;
		UpdateScore ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(camaron != null)
        {
	      // This uses the same truncated units as the stored speed records.
	      speed = (int)(SpeedRegulatorScript.spdRegul.realRPS / ControllerScript.cityController.division);
	      UpdateScore ();
        }

	}
	void UpdateScore()
	{
		speedText.text = "RPS: " + (speed);
	}
}
