/*
 * Waits until the player's x lies between 15 and 20, then follows it each frame at x + 8, keeping
 * the camera's y and fixing z at -10. Following pauses while the player's PlatformerCharacter2D
 * reports game over.
 */
using UnityEngine;

public class CameraScript : MonoBehaviour {
	
	public static CameraScript cameraInstance;
	
	public Transform player;
	
	public bool start;
	
	public GameObject render;
	
	private void Awake() {
		cameraInstance = this;
	}
	
	private void Update() {
		if(player!=null) {
			if(start) {
				if(!player.gameObject.GetComponent<PlatformerCharacter2D>().gameOver) {
					gameObject.transform.position = new Vector3(player.position.x + 8f, gameObject.transform.position.y, -10);
				}
			}
			else {
				CheckCamaronPosition();
			}
		}
	}
	
	private void CheckCamaronPosition() {
		// A player that crosses from below 15 to beyond 20 within one frame does not start the
		// follow.
		if(player.position.x >= 15) {
			if(player.position.x <= 20) {
				start = true;
			}
		}
	}
}
