/*
 * Drives an anti-aliasing picker made of one button per setting index. Clicked works as a two-step
 * toggle: while shrunk, a click expands the list to show every button; while expanded, a click
 * applies that button's index through SetAA and shrinks back. ShrinkDown and SetAA both use
 * SPDatabase.current.playerSetting.aa, so the one visible button always matches the stored
 * setting.
 */
using UnityEngine;

public class AASettingGroup : MonoBehaviour {
	public GameObject[] aaButtons;
	/// <summary>
	/// True while only the selected button is visible; Clicked reads it to decide between expanding
	/// and applying.
	/// </summary>
	bool shrank;
	
	void OnEnable(){
		// Collapses again on every enable, so the panel reopens showing just the current choice.
		ShrinkDown();
	}
	
	/// <summary>
	/// Stores the index first, then maps it: 0 to 3 set hardware MSAA to 0, 2, 4 or 8 samples with
	/// the camera effect off; 4 to 10 turn MSAA off and enable the camera effect in one mode each.
	/// Any other value is stored but changes no rendering state.
	/// </summary>
	public void SetAA(int a){
		SPDatabase.current.playerSetting.aa=a;
		switch(a){
		case 0:QualitySettings.antiAliasing = 0;MainCam.current.antiA.enabled = false;break;
		case 1:QualitySettings.antiAliasing = 2;MainCam.current.antiA.enabled = false;break;
		case 2:QualitySettings.antiAliasing = 4;MainCam.current.antiA.enabled = false;break;
		case 3:QualitySettings.antiAliasing = 8;MainCam.current.antiA.enabled = false;break;
		case 4:QualitySettings.antiAliasing = 0;MainCam.current.antiA.enabled = true;
			MainCam.current.antiA.mode = UnityStandardAssets.ImageEffects.AAMode.DLAA;break;
		case 5:QualitySettings.antiAliasing = 0;MainCam.current.antiA.enabled = true;
			MainCam.current.antiA.mode = UnityStandardAssets.ImageEffects.AAMode.FXAA1PresetA;break;
		case 6:QualitySettings.antiAliasing = 0;MainCam.current.antiA.enabled = true;
			MainCam.current.antiA.mode = UnityStandardAssets.ImageEffects.AAMode.FXAA1PresetB;break;
		case 7:QualitySettings.antiAliasing = 0;MainCam.current.antiA.enabled = true;
			MainCam.current.antiA.mode = UnityStandardAssets.ImageEffects.AAMode.FXAA2;break;
		case 8:QualitySettings.antiAliasing = 0;MainCam.current.antiA.enabled = true;
			MainCam.current.antiA.mode = UnityStandardAssets.ImageEffects.AAMode.FXAA3Console;break;
		case 9:QualitySettings.antiAliasing = 0;MainCam.current.antiA.enabled = true;
			MainCam.current.antiA.mode = UnityStandardAssets.ImageEffects.AAMode.NFAA;break;
		case 10:QualitySettings.antiAliasing = 0;MainCam.current.antiA.enabled = true;
			MainCam.current.antiA.mode = UnityStandardAssets.ImageEffects.AAMode.SSAA;break;
		default:break;
		}
	}
	
	public void ShrinkDown(){
		// If the stored index has no matching button, for example 12 with eleven buttons, every
		// button ends up hidden.
		for(int i=0;i<aaButtons.Length;i++){
			if(i==SPDatabase.current.playerSetting.aa){
				aaButtons[i].SetActive(true);
			}else{
				aaButtons[i].SetActive(false);
			}
		}
		shrank = true;
	}
	
	public void Expand(){
		for(int i=0;i<aaButtons.Length;i++){
			aaButtons[i].SetActive(true);
		}
		shrank = false;
	}
	
	public void Clicked(int b){
		// Moves this group to the end of its parent's child list, which draws it above its sibling
		// UI so the expanded list is not covered.
		transform.SetAsLastSibling();
		if(shrank){
			Expand();
		}else{
			SetAA(b);
			ShrinkDown();
		}
	}
}
