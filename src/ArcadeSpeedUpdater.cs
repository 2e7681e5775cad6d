/*
 * Shows the current speed from ArcadeCamaronMovement, truncated to an integer, as RPS text each
 * frame while camaron is assigned.
 */
using UnityEngine;

public class ArcadeSpeedUpdater : MonoBehaviour {

	public GUIText speedText;
	public int speed;
	public GameObject camaron;
	
	void Start () {
		speed = 0;
		UpdateScore();
	}
    
	void Update () {
		if (camaron != null) {
			speed = (int)ArcadeCamaronMovement.move.getH ();
			UpdateScore ();
		}
	}
	
	void UpdateScore(){
		speedText.text = "RPS: " + speed;
	}
}
