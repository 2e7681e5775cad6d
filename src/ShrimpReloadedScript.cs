/*
 * Hides unlocked achievements by nulling their pictures: saved unlock values 0 to 9 address Page1,
 * higher ones Page2.
 */
using UnityEngine;

public class ShrimpReloadedScript : MonoBehaviour {
	public static ShrimpReloadedScript controller;

	void Awake(){
		controller = this;
	}

	// Use this for initialization
	void Start () {
		Unlocker(GlobalController.global.globalVariables.unlocks);
	}

	public void Unlocker(int[] unlocks){
		if(unlocks!=null){
			for (int i=0;i<unlocks.Length;i++){
				if (unlocks[i]<Page1.page1.achievements.Length){
					Page1.page1.achievements[unlocks[i]] = null;
				} else {
					// For example, 13 maps to Page2 slot 3.
					int pos = unlocks[i] - Page1.page1.achievements.Length;
					Page2.page2.achievements[pos] = null;
				}
			}
		}
	}
}
