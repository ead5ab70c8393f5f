using UnityEngine;
using UnityEngine.UI;

public class GroundDetailToggle : MonoBehaviour {

	void Awake(){
		GetComponent<Toggle>().isOn = SPDatabase.current.playerSetting.groundDetails;
	}

	public void Setter(bool set){
		SPDatabase.current.playerSetting.groundDetails = set;
		if(LevelInfoHolder.current)
			LevelInfoHolder.current.SetTerrainDetail(set);
	}
}
