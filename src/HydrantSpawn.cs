/*
 * Rolls Random.Range(0, 5) at Start and then after every ten-second wait while gameOver stays
 * false, spawning a hydrant here on 3 or 4, a two-in-five chance.
 */
using UnityEngine;
using System.Collections;

public class HydrantSpawn : MonoBehaviour {

	public GameObject hydrant;
	
	private int n;
	private Vector3 currentPos;
	private bool gameOver;

	void Start () {
		StartCoroutine("Spawn");
	}

	IEnumerator Spawn()
	{
		do{
			n = Random.Range(0, 5);
			currentPos = gameObject.transform.position;
			if(n>2){
				Instantiate(hydrant, currentPos, Quaternion.identity);
			}
			yield return new WaitForSeconds(10.0f);
		} while(!gameOver);
	}
}
