using UnityEngine;

/// <summary>
/// Binds the motion-blur toggle to the saved setting and, when a MainCam exists, turns its
/// motion-blur component on or off.
/// </summary>
public class MotionBlurToggle : MonoBehaviour 
{
	void Awake ()
	{
		GetComponent<UnityEngine.UI.Toggle> ().isOn = SPDatabase.current.playerSetting.motionBlur;
	}

	public void Setter (bool set)
	{
		SPDatabase.current.playerSetting.motionBlur = set;
		if (MainCam.current)
			MainCam.current.motionBlur.enabled = set;
	}
}
