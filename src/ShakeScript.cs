using UnityEngine;

public class ShakeScript : MonoBehaviour {
	public static ShakeScript shakeInstance;
	public bool up;
	public bool down;
	float timeB = 0.6f;									// Posible variable sobre shake
	float timer;
	public bool hit = false;            //creo una variable booleanda nomb hit

	void Awake()
	{
		shakeInstance = this;
	}
	void Start () {
		hit = false;									//pobre chicx, esta se inicializa en false
		up = false;
		down = true;
		if (GlobalController.global.globalVariables.sidesChanged >= 15) {
			GlobalController.global.UnlockAchievement(12);
		}
	}
	
	void Update(){
		if (Input.GetKeyDown (KeyCode.Space)) {
			hit = true;
		}
		timer = timer + Time.deltaTime;
		// Within 0.6 s of the last switch, hits are dropped, so a shake or space press can't
		// switch twice.
		if (timer > timeB) {
			isShaking();
		} else {
			hit = false;
		}
		
	}
	public void isShaking(){
		// sqrMagnitude over 4 means acceleration above 2 g.
		if (Input.acceleration.sqrMagnitude > 4f || hit) {		// si el celular es sacudido o se pulsa la tecla de espacio
			if(Application.loadedLevelName == "City Boss Battle"){
				CityBossController.controller.ReTimer ();				// Si es boss, resetear el timer del boss de modo que tendra 4 segundos despues de que go aparezca
			}
			ChangeBackgroundScript.change.ChangeSide ();
			// up and down always hold opposite values.
			if(down){
				up = true;
				down = false;
			}else
			{
				down = true;
				up = false;
			}
			hit = false;
			timer = 0;
			CitySoundEffects.sound.MakeChangeSideSound();
			GlobalController.global.globalVariables.sidesChanged++;
		}//end if shake			
	}//end shake function

}//Final de la class
