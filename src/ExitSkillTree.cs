/*
 * Leaves the skill tree: it fades the screen, runs the item database's renew, relink and compile
 * steps, saves, and then sets up the corner buttons.
 */
using UnityEngine;

public class ExitSkillTree : MonoBehaviour {

	public void Clicked(){
		OutofLevelCanvas.current.fadeOutPanel.FadeOut();
		ItemDatabase.current.SlotRenew();
		ItemDatabase.current.FullRelink();
		ItemDatabase.current.FullCompile();
		SPDatabase.current.Save();

		OutofLevelCanvas.current.cornorButtons.ButtonSetUp(gameObject);
	}
}
