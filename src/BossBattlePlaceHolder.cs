/*
 * Fills the middle two-thirds of the screen with one button whose press loads the "City Boss
 * Battle" scene.
 */
using UnityEngine;

public class BossBattlePlaceHolder : MonoBehaviour {

	private void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width/6, Screen.height/6, Screen.width*2/3, Screen.height*2/3), "asdasdasdasdasdasd aqui irias a la boss battle... \r\nSi hubiera alguna!!! T.T"))
		{
			Application.LoadLevel("City Boss Battle");
		}
	}
}
