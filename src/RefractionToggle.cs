/*
 * Syncs a toggle with the stored refraction setting and, while a level is loaded, pushes each
 * change to every registered refraction effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class RefractionToggle : MonoBehaviour {

	// Use this for initialization
	void Awake ()
	{
		GetComponent<Toggle>().isOn = SPDatabase.current.playerSetting.refractionEffect;
	}
	
	public void Setter(bool set)
	{
		SPDatabase.current.playerSetting.refractionEffect = set;
		if(LevelInfoHolder.current)
		{
			foreach(RefractionFX fx in LevelInfoHolder.refractionFXs)
			{
				fx.SetState(set);
				
			}
		}
	}
}
