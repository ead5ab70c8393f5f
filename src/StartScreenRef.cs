/*
 * Registers itself as current so other code can reach the start screen; StartGame hides the menu
 * and shows the loading screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScreenRef : MonoBehaviour {
	public static StartScreenRef current;
	public GameObject menu;
	public GameObject loadingScreen;
	void Awake (){
		current = this;
	}
	public void StartGame (){
		menu.SetActive (false);
		loadingScreen.SetActive (true);
	}
}
