/*
 * Moves this object each frame by speed times direction, scaled by frame time, and can drag the
 * main camera along by the same amount. When looping, child pieces that have a renderer are kept
 * in a list ordered left to right. Once the leftmost piece is left of the camera centre and out of
 * view, it is moved to just after the rightmost piece and to the end of the list, which makes an
 * endless strip.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class ScrollingScript : MonoBehaviour {

	public bool isLinkedToCamera;
	public bool isLooping;
	private List<Transform> backgroundPart;
	public Vector2 speed = new Vector2(10,10);				// Defines the speed
	public Vector2 direction = new Vector2(-1,0);
	// Use this for initialization
	void Start () {
		if (isLooping) {
			backgroundPart = new List<Transform>();
			for(int i = 0; i < transform.childCount; i++){
				Transform child = transform.GetChild(i);

				if(child.renderer != null){
					backgroundPart.Add(child);
				}
			}//end for
			// The list is sorted only once. After that, moving the recycled piece to the end keeps
			// it in left-to-right order.
			backgroundPart = backgroundPart.OrderBy(t => t.position.x).ToList();
		}//end ifLooping
	}//end start

	// Update is called once per frame
	void Update () {
		Vector3 movement = new Vector3 (
			speed.x * direction.x,
			speed.y * direction.y,
			0);

		// Scaling by deltaTime makes speed a rate in units per second, independent of frame rate.
		movement *= Time.deltaTime;
		transform.Translate (movement);

		if (isLinkedToCamera) {
			Camera.main.transform.Translate (movement);
		}

		if (isLooping) {
			Transform firstChild = backgroundPart.FirstOrDefault();
			Transform lastChild = backgroundPart.LastOrDefault();

			if(firstChild != null){
				// Checking the left side first keeps pieces that have not yet scrolled into view
				// on the right from being recycled.
				if (firstChild.position.x < Camera.main.transform.position.x) {
					if(firstChild.renderer.IsVisibleFrom(Camera.main) == false){
						Vector3 lastPosition = lastChild.transform.position;
						Vector3 lastSize = (lastChild.renderer.bounds.max - lastChild.renderer.bounds.min);
						// The piece is placed one bounds width after the last piece's position.
						// For example, the last piece at x=20 with width 10 puts this piece at
						// x=30, and its y and z are kept.
						firstChild.position = new Vector3(lastPosition.x + lastSize.x, firstChild.position.y, firstChild.position.z);
						backgroundPart.Remove(firstChild);
						backgroundPart.Add(firstChild);
					}
				}
			}//end if null
		}//end if isLooping
	}//end update
}//end classs
