/*
 * Schedules this object's removal timeInSeconds after it starts; zero removes it at frame end.
 */
using UnityEngine;

public class DestructionTimer : MonoBehaviour {

	public float timeInSeconds;
	
	private void Start()
	{
		Destroy(gameObject,timeInSeconds);
	}
}
