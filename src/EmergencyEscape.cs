/*
 * Button that moves the mobile base to a refuge and then fades itself away. Clicked picks the
 * destination, Activate shows the button with a forward fade of its elements, and Close runs the
 * fade in reverse and then deactivates the button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EmergencyEscape : SimpleAnimations {

	public WorldObject safeHub;
	Button button;

	protected override void Awake(){
		base.Awake();
		button = GetComponent<Button>();
	}

	public void Clicked(){
		// Does nothing while the mobile base reports that it cannot escape.
		if(!MobileBase.current.canEscape)
			return;

		WorldObject newDestination;
		// Prefers the assigned safe hub while it is alive. If there is none, it uses the forward
		// base when the human side has no stations, and otherwise a random station.
		if(safeHub && !safeHub.dead)
			newDestination = safeHub;
		else if(Human.current.stations.Count == 0)
			newDestination = ForwardBase.current;
		else
			newDestination = Human.current.stations[Random.Range(0, Human.current.stations.Count)];

		MobileBase.current.EmergencyEscape(newDestination, true);
		MouseOverCancel();
		// Close also disables the button, so a second click during the fade does nothing.
		Close();
	}

	public void MouseOverDescriptions(){
		ReferenceKeeper.current.objPanel.SetMenu("Emergency Escape", "Immediately teleport to Forward base. \n<color=red>Triggers a heavy retailation wave </color>");
	}

	public void MouseOverCancel(){
	}

	public void Activate(){
		gameObject.SetActive(true);
		button.interactable = true;
		StartCoroutine(FadeIn());
	}

	/// <summary>
	/// Elements appear one at a time, and each waits for the previous one to finish.
	/// </summary>
	IEnumerator FadeIn(){
		for(int i = 0; i < elements.Length;i++){
			yield return StartCoroutine(ElementAct(elements[i],true));
		}
	}

	IEnumerator FadeOut(){
		// Runs the elements in reverse order, then hides the object.
		for(int i = elements.Length-1; i >=0 ;i--){
			yield return StartCoroutine(ElementAct(elements[i],false));
		}
		gameObject.SetActive(false);
	}

	public void Close(){
		// The interactable check keeps a fade-out from starting twice.
		if(gameObject.activeInHierarchy && button.interactable){
			button.interactable = false;
			StartCoroutine(FadeOut());
		}
	}

}
