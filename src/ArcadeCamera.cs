/*
 * Once start is set, keeps the camera 8 units ahead of the player on x at z -10, keeping its own
 * height, until game over. Before that it waits for the player to reach x 15 to 20, then sets
 * start and begins distance counting.
 */
using UnityEngine;

public class ArcadeCamera : MonoBehaviour {

	public static ArcadeCamera cameraInstance;
	public Transform player;
	public GameObject render;
	public bool start;

	// Use this for initialization
	void Awake () {
		cameraInstance = this;
	}
	
	// Update is called once per frame
	void Update () {
		if(player != null){
			if(start){
				if(!ArcadeCamaronMovement.move.gameOver){
					if(render.GetComponent<ShakeScript> ().up)
						gameObject.transform.position = new Vector3(player.position.x + 8, gameObject.transform.position.y, -10);
					else{
						gameObject.transform.position = new Vector3(player.position.x + 8, gameObject.transform.position.y, -10);
					}
				}
			}else{
				CheckCamaronPosition();
			}
		}
	}

	void  CheckCamaronPosition(){
		if (player.position.x >= 15f && player.position.x <= 20f) {
			start = true;
			ArcadeCityController.arcadeController.StartDistance();
		}
	}
}
