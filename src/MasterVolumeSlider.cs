/*
 * Binds a slider to the saved master volume: enabling reloads the stored value, and each change is
 * stored and applied to the global AudioListener.
 */
using UnityEngine;
using UnityEngine.UI;

public class MasterVolumeSlider : MonoBehaviour 
{
	void OnEnable ()
	{
		this.GetComponent<Slider> ().value = SPDatabase.current.playerSetting.soundV;
	}

	public void ChangeMasterVolumn (float volum)
	{
		SPDatabase.current.playerSetting.soundV = volum;
		AudioListener.volume = volum;
	}
}
