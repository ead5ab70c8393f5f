/*
 * Binds the minimap-size slider to the saved setting: the stored value is loaded on Awake and each
 * change is stored.
 */
using UnityEngine;

public class MimimapSize : MonoBehaviour 
{
	void Awake ()
	{
		GetComponent<UnityEngine.UI.Slider> ().value = SPDatabase.current.playerSetting.miniMapSize;
	}

	public void Setter (float set)
	{
		SPDatabase.current.playerSetting.miniMapSize = set;
	}
}
