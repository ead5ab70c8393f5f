/*
 * Keeps a UI toggle in step with the trees-and-grass setting: Awake shows the saved value, and
 * Setter saves a new value and applies it to the active terrain when there is one.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreeGrassToggle : MonoBehaviour {
	void Awake (){
		GetComponent <Toggle>().isOn = SPDatabase.current.playerSetting.treesAndGrass;
	}
	public void Setter (bool set){
		SPDatabase.current.playerSetting.treesAndGrass = set;
		if (Terrain.activeTerrain) {
			Terrain.activeTerrain.drawTreesAndFoliage = set;
		}
	}
}
