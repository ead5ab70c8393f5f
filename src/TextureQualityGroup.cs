/*
 * A collapsible picker for texture quality. While collapsed, only the button for the saved level
 * is shown; a click then expands all buttons, and a click while expanded applies that level and
 * collapses again. OnEnable always collapses the picker to the saved level.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextureQualityGroup : MonoBehaviour {
	public GameObject[] textureButtons;
	bool shrank;
	void OnEnable(){
		ShrinkDown ();
	}
	public void SetTexture(int a){
		SPDatabase.current.playerSetting.textureLimit = a;
		switch (a) {
		case 0:
			// masterTextureLimit skips that many mipmap levels, so 1 uses half-resolution
			// textures; values outside 0 to 3 are stored but not applied.
			QualitySettings.masterTextureLimit = 0;
			break;
		case 1:
			QualitySettings.masterTextureLimit = 1;
			break;
		case 2:
			QualitySettings.masterTextureLimit = 2;
			break;
		case 3:
			QualitySettings.masterTextureLimit = 3;
			break;
		default:
			break;
		}
	}
	public void ShrinkDown(){
		for (int a = 0; a < textureButtons.Length; a ++){
			if (a == SPDatabase.current.playerSetting.textureLimit) {
				textureButtons[a].SetActive (true);
			} else {
				textureButtons[a].SetActive (false);
			}
		}
		shrank = true;
	}
	public void Expand(){
		for (int a = 0; a < textureButtons.Length; a ++){
			textureButtons[a].SetActive (true);
		}
		shrank = false;
	}
	public void Clicked (int b){
		// Moving the group to the last sibling draws it above its siblings while it is open.
		transform.SetAsLastSibling ();
		if (shrank) {
			Expand ();
		} else {
			SetTexture (b);
			ShrinkDown ();
		}
	}
}
