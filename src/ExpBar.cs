/*
 * Experience bar that shows progress through the current level and can animate through level-ups.
 * SynExp sets the bar at once. ExpBarMove fills the bar once per level from oldLevel up to
 * playerLevel, then fills it to the current experience.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ExpBar : MonoBehaviour {
	public Image expBar;
	public Text expNumber;
	public Text lvNumber;

	public float barSpeed = 0.3f;

	void Awake(){
		SynExp();
	}

	public void SynExp(){
		// Each level needs playerLevel times 100 experience; at level 3 with 150 experience the
		// bar is half full.
		expBar.fillAmount = SPDatabase.current.currentLevelExp/(SPDatabase.current.playerLevel*100);
		lvNumber.text = "LV " + SPDatabase.current.playerLevel;
		expNumber.text = SPDatabase.current.currentLevelExp.ToString("F0") + "/" + (SPDatabase.current.playerLevel*100);
	}

	public IEnumerator ExpBarMove(){
		// Each pass fills the bar, increments oldLevel, plays the level-up effect and waits a
		// second before emptying the bar, so oldLevel ends equal to playerLevel.
		while(SPDatabase.current.oldLevel < SPDatabase.current.playerLevel){
			while(expBar.fillAmount < 1){
				expBar.fillAmount += Time.deltaTime * barSpeed;
				expNumber.text = (expBar.fillAmount * SPDatabase.current.oldLevel * 100).ToString("F0") + "/" + (SPDatabase.current.oldLevel*100);
				yield return null;
			}
			SPDatabase.current.oldLevel += 1;
			lvNumber.text = "LV " + SPDatabase.current.oldLevel;
			LootInfoPanel.current.LevelUpFx();

			yield return new WaitForSeconds(1);
			expBar.fillAmount = 0;
		}
		// Fills until the bar matches the current experience; the number shown is clamped so it
		// never goes past that amount.
		while(expBar.fillAmount * SPDatabase.current.playerLevel*100 < SPDatabase.current.currentLevelExp){
			expNumber.text = Mathf.Clamp(expBar.fillAmount * SPDatabase.current.playerLevel*100,0,SPDatabase.current.currentLevelExp).ToString("F0") + "/" + (SPDatabase.current.playerLevel*100);
			expBar.fillAmount += Time.deltaTime * barSpeed;
			yield return null;
		}
		lvNumber.text = "LV " + SPDatabase.current.playerLevel;
		yield return null;
	}
}
