/*
 * Keeps this spawner 20 units ahead of the camera. Whenever it passes the last spawn position plus
 * that building's width, it picks a random building prefab and places a copy further right at that
 * prefab's own height.
 */
using UnityEngine;
using System;

public class SpawnScript : MonoBehaviour {

	public static SpawnScript spawn;
	public GameObject[] building;
	private Vector3 currentPos;
	private GameObject current;
	private int i;

	public Transform myCamera;
	public float lastSize;
	GameObject buildingRenderer;
	float currentSize;

	void Awake()
	{
		spawn = this;
	}
	// Use this for initialization
	void Start () 
	{
		currentPos = new Vector3(31,12,5);
		lastSize = 5.5f;
		currentSize = 5.5f;

	}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.transform.position = new Vector3((myCamera.position.x+20),12,5);
		if(gameObject.transform.position.x >= (currentPos.x+currentSize))
		{
			// The y table covers indexes 0 to 6; any later prefab gets 8.5.
			current = building[UnityEngine.Random.Range(0,building.Length )];
			if(current == building[0])
			{
				currentPos.y = 5.1f;
			}
			else if(current == building[1])
			{
				currentPos.y = 8.1f;
			}
			else if(current == building[2])
			{
				currentPos.y = 8.8f;
			}
			else if(current == building[3])
			{
				currentPos.y = 6.7f;
			}
			else if(current == building[4])
			{
				currentPos.y = 6f;
			}
			else if(current == building[5])
			{
				currentPos.y = 1.35f;
			}
			else if(current == building[6])
			{
				currentPos.y = 4.5f;
			}
			else
			{
				currentPos.y = 8.5f;
			}
			current.name = "building"+i;
			Spawn ();
		}
	}

	public void Spawn()
	{
		Transform buildingRenderer = current.transform.FindChild ("Building");
		// currentSize, the new building's rendered width, sets the next spawn threshold. The gap
		// added here is lastSize, set to 5.5 in Start, plus a random 2 or 3.
		currentSize = buildingRenderer.renderer.bounds.max.x - buildingRenderer.renderer.bounds.min.x;

		currentPos = new Vector3 (currentPos.x+(lastSize+UnityEngine.Random.Range(2,4)), currentPos.y, currentPos.z); 
		Instantiate (current, currentPos, Quaternion.identity);
		i++;
	}
}
