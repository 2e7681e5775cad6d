using UnityEngine;
using System.Collections;

/// <summary>
/// Every 15 seconds, places a watch at this object's position until StopSpawn, so eight watches
/// come in the 120-second round.
/// </summary>
public class WatchGeneratorScript : MonoBehaviour {

	public static WatchGeneratorScript watchesController;
	public GameObject watch;

	void Awake () {
		watchesController = this;
	}

	void Start () {
		StartCoroutine("Spawn");
	}

	IEnumerator Spawn()
	{
		while(true){
			Instantiate(watch, gameObject.transform.position, Quaternion.identity);
			yield return new WaitForSeconds(15.0f);
		}
	}

	public void StopSpawn()
	{
		StopCoroutine("Spawn");
	}
}
