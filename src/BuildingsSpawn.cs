/*
 * When isLooping is set, a coroutine spawns a random one of three building prefabs every 0.55
 * seconds, each placed 5.5 units right of the last at a height chosen per prefab. Independently,
 * Update slides this object by speed times direction every frame.
 */
using UnityEngine;
using System.Collections;

public class BuildingsSpawn : MonoBehaviour {
	public bool isLooping;
	
	public GameObject building1;
	public GameObject building2;
	public GameObject building3;
	
	private GameObject[] building;
	private Vector3 currentPos;
	public Vector2 speed = new Vector2(10, 10);
	public Vector2 direction = new Vector2(-1, 0);
	private GameObject current;
	
	private void Start(){
		currentPos= new Vector3(31f,12f, 5f);
		building = new GameObject[3];
		
		if(isLooping){
			
			building[0] = building1;
			building[1] = building2;
			building[2] = building3;
			
			StartCoroutine(SpawnBuildings());
			
		}
	}
	
	private IEnumerator SpawnBuildings(){
		
		int i = 0;
		
		// At i = 29 the counter is set to 0 and then incremented, so the loop never exits and
		// later passes name copies building1 through building29.
		while(i < 30) {
			
			current = building[Random.Range(0, 3)];
			
			if(current == building1){
				currentPos.y=12f;
			}
			else if (current == building2){
				currentPos.y=7.45f;
			}
			else{
				currentPos.y=8.5f;
			}
			
			// The name is set on the source object, so each clone inherits it with Unity's
			// "(Clone)" suffix.
			current.name = "building" + i;
			
			Instantiate(current, currentPos, Quaternion.identity);

			// currentPos is in world space and ignores this object's own movement.
			currentPos=new Vector3(currentPos.x+5.5f,currentPos.y,currentPos.z);
			
			if(i >= 29){
				i = 0;
			}
			yield return new WaitForSeconds(.55f);
			i++;
		}
	}
	
	private void Update() {

		var movement = new Vector3(
			speed.x * direction.x,
			speed.y * direction.y,
			0);

		// Scaling by deltaTime makes the default speed 10 and direction (-1, 0) move 10 units left
		// per second.
		movement *= Time.deltaTime;
		transform.Translate(movement);
	}
}
