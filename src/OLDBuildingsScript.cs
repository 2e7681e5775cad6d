/*
 * A building door that starts in a random open or closed state and can be tapped once to flip it.
 * While the door is open, a Player-tagged object entering its trigger is destroyed and a game-over
 * label with a restart button is shown. The door's state drives the Animator through the DoorClose
 * and DoorMoving bools.
 */
using UnityEngine;

public class OLDBuildingsScript : MonoBehaviour {
	bool opening;
	bool close;
	bool firstRandom;
	Animator anim;
	bool touch;
	int n;
	bool gameOver;
	// Use this for initialization
	void Awake () {
		anim = GetComponent<Animator> ();
		close = true;
		touch = false;
		firstRandom = false;
		gameOver = false;
	}
	void Start(){
		// Random.Range excludes the upper bound for integers, so n is 1 to 4, and Result opens the
		// door for 3 or 4, which is even odds.
		n = Random.Range (1, 5);
	}
	// Update is called once per frame
	void Update () {
		if (!touch) {
			if (!firstRandom && close) {
					// n is rolled only once, so this repeats the same closed result every frame
					// until a tap changes it.
					Result ();
			}
			if (Input.touchCount > 0) {
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					checkTouch (Input.GetTouch (0).position);
				}
			}//end touchCount
			else if (Input.GetMouseButtonDown (0)) {
				checkTouch (Input.mousePosition);
			} //end mouse button

		}//end if !touch
	}//end update
	/// <summary>
	/// Converts the screen point into the world and takes the collider under it. The match is by
	/// object name, so any object that shares this one's name also counts.
	/// </summary>
	void checkTouch(Vector3 pos){
		Vector3 v3 = Camera.main.ScreenToWorldPoint (pos);
		Vector2 v2 = new Vector2 (v3.x, v3.y);
		Collider2D col = Physics2D.OverlapPoint (v2);
		if (col && col.transform.gameObject.name == gameObject.name) {
			// Setting touch stops all further work in Update, so the door reacts to one tap only.
			touch = true;
			if(close){
				// n is forced to 4 to open the door or to 1 to close it, which reuses the
				// thresholds in Result.
				n = 4;
				Result();
			}else{
				n = 1;
				Result();
			}
		}
	}//end checkTouch
	void Result(){
		if(n > 2){		// 50% door close, 50% door opens
			close = false;
			opening = true;
			anim.SetBool("DoorClose", false);
			anim.SetBool("DoorMoving", true);
			firstRandom = true;
		}else{
			close = true;
			opening = false;
			anim.SetBool("DoorMoving", false);
			anim.SetBool("DoorClose", true);
		}
	}
	void OnTriggerEnter2D (Collider2D coll){
		if (coll.gameObject.tag == "Player" && opening) {
			anim.SetBool("CamaronReach", true);
			Destroy (coll.gameObject);
			gameOver = true;
		}
	}//end onTrigger
	void OnGUI(){
		if (gameOver) {
			GUI.Label(new Rect(10,10,100,20), "Game Over!");
			if (GUI.Button(new Rect(500,10,100,100), "Reinciar")){
				// Reloads the current scene by its name.
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
	}
}//end class
