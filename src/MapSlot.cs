/*
 * Handles one selectable map slot in the out-of-level menu, with shared state reached through
 * OutofLevelCanvas.current, SPDatabase.current, SelectPanel.current and GameManager.current. Awake
 * decides whether the slot is the current campaign mission, is destroyed, or joins
 * MissionManager.mapPool, and Start then sets its icon to match. Hovering fills the shared
 * MapToolTip from thisMap. A first click arms the slot and opens the select panel, and a second
 * click hands the compiled map to GameManager and starts loading the scene. CancelSelect disarms
 * the slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapSlot : MonoBehaviour {

	MapToolTip toolTipScript;
	/// <summary>
	/// Must be assigned before Awake runs, because Awake reads its campain value.
	/// </summary>
	public BaseMap thisMap;	
	/// <summary>
	/// True between the first and second click, and cleared by the second click or by CancelSelect.
	/// </summary>
	bool confirming;
	public Image mapIc;
	/// <summary>
	/// Set in Awake and read for the star icon, the red circle, the tooltip tag and currentMission.
	/// </summary>
	public bool campain;

	void Awake(){
		// A slot is the campaign mission only when its campaign value equals current progress other than None.
		// Later missions are destroyed unless progress is None, and every other slot goes into
		// mapPool.
		if (thisMap.campain == SPDatabase.current.campainProgress && SPDatabase.current.campainProgress != CampainMission.None) {
			campain = true;
		} else {
			campain = false;
			if(thisMap.campain > SPDatabase.current.campainProgress && SPDatabase.current.campainProgress != CampainMission.None){
				Destroy(gameObject);
			}
			else{
				MissionManager.mapPool.Add(this); //store it in mapPool list
			}
		}
	}
	void Start () {
		RenewImage();
	}

	public void ActivateTooltip(){
		OutofLevelCanvas.current.mouseRelated.clip = OutofLevelCanvas.current.mouseOver;
		OutofLevelCanvas.current.mouseRelated.Play();

		toolTipScript = OutofLevelCanvas.current.mapToolTip.GetComponent<MapToolTip>();

		// The map screen is moved last among its siblings, so it draws above them, and only when
		// the inventory was in front.
		if(OutofLevelCanvas.current.inventFront == true){
			OutofLevelCanvas.current.mapScreen.transform.SetAsLastSibling();
			OutofLevelCanvas.current.inventFront = false;
		}
		OutofLevelCanvas.current.mapToolTip.SetActive(true);
		// Green positive perks are written first, then red negative ones, all into posiT, each
		// list read from its last entry to its first.
		toolTipScript.posiT.text = string.Empty;
		if(thisMap.posiSlots.Count > 0){
			for(int i = thisMap.posiSlots.Count-1;i>=0;i--){
				toolTipScript.posiT.text += "<color=lime>"+ thisMap.posiSlots[i].PerkDescription() +"</color>";
			}
		}
		if(thisMap.negaSlots.Count > 0){
			for(int i = thisMap.negaSlots.Count-1;i>=0;i--){
				toolTipScript.posiT.text += "<color=red>"+ thisMap.negaSlots[i].PerkDescription() +"</color>";
			}
		}
		toolTipScript.stats.text = "ThreatLv: " + thisMap.threatLevel.ToString();
		if(thisMap.totalRarityMod != 0f){
			// The modifiers are fractions, so 0.125 shows as "12.50%". Each line is left out when
			// its value is zero.
			toolTipScript.stats.text +=  "\nRarity Boost:" + (100f * thisMap.totalRarityMod).ToString("F2") + "%";
		}
		if(thisMap.totalQuantityMod != 0f){
			toolTipScript.stats.text +=  "\nQuantity Boost:" + (100f * thisMap.totalQuantityMod).ToString("F2") + "%";
		}
		if(thisMap.totalCommandMod != 0f){
			toolTipScript.stats.text +=  "\nCommand Boost:" + (100f * thisMap.totalCommandMod).ToString("F2") + "%";
		}
		toolTipScript.mapName.text = thisMap.mapName + "\n\n"+ thisMap.mapDescription;
		if(campain == true){
			toolTipScript.stats.text += "\n<color=red>Campain Mission</color>";
		}

	}

	public void RenewImage(){
		if(campain == true){
			mapIc.sprite = SPDatabase.current.star;
			OutofLevelCanvas.current.redCircle.transform.position = transform.position;
		}
		else{
			mapIc.sprite = SPDatabase.current.nothing;
		}
	}

	public void Clicked (){
		OutofLevelCanvas.current.mouseRelated.clip = OutofLevelCanvas.current.mouseClick;
		OutofLevelCanvas.current.mouseRelated.Play();
		OutofLevelCanvas.current.isMap = true;
		// The first click only shows the confirm icon and the panel. The scene does not load until
		// the slot is clicked again.
		if(confirming == false){
			mapIc.sprite = SPDatabase.current.confirmImage;
			confirming = true;
			OutofLevelCanvas.current.selectPanel.SetActive(true);
			SelectPanel.current.CheckButtons();
			OutofLevelCanvas.current.selectPanel.transform.position = transform.position;
			SelectPanel.current.animator.Play("select Panel");
			SelectPanel.current.target = transform;
			// FollowMap uses the target set just above, so the panel stays with this slot.
			SelectPanel.current.StartCoroutine(SelectPanel.current.FollowMap());
			OutofLevelCanvas.current.mapToModify = thisMap;
		}
		else if(confirming == true){
			confirming = false;
			OutofLevelCanvas.current.selectPanel.SetActive(false);
			// The map is compiled before its values, bools, presets and reward boosts are copied
			// into GameManager.
			thisMap.MapCompile();
			GameManager.current.mapValues = thisMap.mapValues;
			GameManager.current.mapBools = thisMap.mapBools;
			GameManager.current.missionPresets = thisMap.missionPresets;
			GameManager.current.totalRarityMod = thisMap.totalRarityMod;
			GameManager.current.totalQuantityMod = thisMap.totalQuantityMod;
			GameManager.current.totalCommandMod = thisMap.totalCommandMod;
			SPDatabase.current.dangerLevel = thisMap.threatLevel;
			if(campain == true){
				SPDatabase.current.currentMission = thisMap.campain;
			}
			else{
				// A non-campaign map overwrites any earlier currentMission with None.
				SPDatabase.current.currentMission = CampainMission.None;
			}
			OutofLevelCanvas.current.loadingImage.SetActive(true);
			OutofLevelCanvas.current.loadingImage.transform.SetAsLastSibling();
			// The scene to load is chosen by the integer value of mapType, and its load handle is
			// kept in SPDatabase.async.
			SPDatabase.current.async = Application.LoadLevelAsync((int)thisMap.mapType);;
		}
	}

	public void CancelSelect(){
		// The icon is restored only if the slot was armed, but the tooltip is hidden in every
		// case.
		if(confirming == true){
			confirming = false;
			RenewImage();
		}
		OutofLevelCanvas.current.mapToolTip.SetActive(false);
	}

}
