using UnityEngine;

public class ArcadeFireScript : MonoBehaviour {

	private float speed;

	// Update is called once per frame
	void Update () {
		speed = ArcadeCamaronMovement.move.getH ();

		// The fire particles only show above a speed of 90.
		if (speed > 90)
			particleSystem.enableEmission = true;
		else
			particleSystem.enableEmission = false;
	}
}
