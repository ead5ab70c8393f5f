/*
 * Leaves a running mission for scene index 1, first restoring normal time and pause state and
 * turning off loot generation.
 */
using UnityEngine;

public class AbortMission : MonoBehaviour {
	public void ToMainScreen(){
		//prevent reward check
		
		Time.timeScale = 1.0f;
		GameManager.paused=false;
		SPDatabase.current.generateLoot=false;
		ReferenceKeeper.current.loadingScreen.LoadImage(true);
		SettingMenu.current.menuGroup.interactable = false;
		Application.LoadLevel(1);
	}
}
