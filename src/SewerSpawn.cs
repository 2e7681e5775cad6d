using UnityEngine;

public class SewerSpawn : MonoBehaviour {

	public GameObject sewer;							//Object yu spawn
	Vector3 currentPos;									//PPara ver la posicion del que voy a spawnear
	int i;												// Un numero para ponerle nombre
	GameObject buildingRenderer;						//El objeto del que quiero ver la posicion
	float currentSize;									// Para saber el tamaño del que voy a spawnear
	// Use this for initialization
	void Start () {
		currentPos = new Vector3 (24, -8.2f, 0f);		// Para la primera vez que es 0
		currentSize = 5.5f;
	}

	// Update is called once per frame
	void Update () {
		// The spawner stays 20 units ahead of the camera.
		gameObject.transform.position = new Vector3 (Camera.main.gameObject.transform.position.x + 20, 12, 5f);
		// Spawns once the spawner passes the end of the last placed sewer.
		if (gameObject.transform.position.x >= currentPos.x + currentSize) {		// Si esta por acabarse el building
			// Renaming the prefab itself means each new copy carries the next number.
			sewer.name = "Sewer "+ i;
			Spawn();
		}
	}//end update
	 public void Spawn(){															// Para saber el tamaño del sewer y spawnearlo
			Transform sewerTexture = sewer.transform.FindChild ("SewerTexture");
			currentSize = sewerTexture.renderer.bounds.max.x - sewerTexture.renderer.bounds.min.x;
			// Next sewer is placed one width plus a random 10 to 29 unit gap past the previous
			// one.
			currentPos = new Vector3 (currentPos.x + (currentSize + Random.Range (10, 30)), currentPos.y, currentPos.z);
			Instantiate (sewer, currentPos, Quaternion.identity);
			i++;
	}
}
