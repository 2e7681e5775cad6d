/*
 * Swaps the referenced object between two depth layers on each call. From z 0 it moves to y 1, z 5
 * at quarter scale; from any other z it returns to y -5, z 0 at half scale.
 */
using UnityEngine;

public class ChangeBackgroundScript : MonoBehaviour 
{
	public static ChangeBackgroundScript change;
	
	public GameObject camaron;
	
	private void Awake()
	{
		change = this;
	}
	
	public void ChangeSide()
	{
		if(camaron != null)
		{
			// Only an exact z of 0 counts as the front layer.
			if(camaron.transform.position.z == 0)
			{
				camaron.transform.position = new Vector3(camaron.transform.position.x, 1f, 5f);
				camaron.transform.localScale = new Vector3(0.25f, 0.25f, 1f);
			}
			else
			{
				camaron.transform.position = new Vector3(camaron.transform.position.x, -5, 0);
				camaron.transform.localScale = new Vector3(0.5f, 0.5f, 1f);
			}
		}
	}
}
