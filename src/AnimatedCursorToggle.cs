/*
 * Binds a UI Toggle to the saved animated-cursor setting, swapping the custom cursor object
 * against the system cursor.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimatedCursorToggle : MonoBehaviour {
	void Start(){
		GetComponent<Toggle>().isOn = SPDatabase.current.playerSetting.animatedCursor;
	}
	public void Setter(bool set){
		SPDatabase.current.playerSetting.animatedCursor = set;
		UICursor.current.gameObject.SetActive(set);
		// The system cursor is hidden exactly when the animated one is active, so exactly one
		// shows.
		Cursor.visible = !set;
	}
}
