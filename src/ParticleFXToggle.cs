using UnityEngine;

/// <summary>
/// Binds the particle-effects toggle to the saved setting: the stored value is loaded on Awake and
/// each change is stored.
/// </summary>
public class ParticleFXToggle : MonoBehaviour 
{
	void Awake ()
	{
		GetComponent<UnityEngine.UI.Toggle> ().isOn = SPDatabase.current.playerSetting.particlesFX;
	}

	public void Setter (bool set)
	{
		SPDatabase.current.playerSetting.particlesFX = set;
	}
}
