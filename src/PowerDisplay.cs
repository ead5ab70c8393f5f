/*
 * Animates the power display in and then keeps it up to date. Each element animates in turn; the
 * bar shader's _Repeat is set from MobileBase's currentDef[2] before the bar charges up. After
 * that, the text fades in and the regen and symbol labels appear. UpdateStatus does nothing until
 * this intro has finished.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PowerDisplay : SimpleAnimations 
{
	public Image ripplePattern, powerBar;
	public Text powerText, powerRegen, powerSymbol;
	private bool animating = true;

	void Start ()
	{
		StartCoroutine (AnimateIn ());
	}

	IEnumerator AnimateIn ()
	{
		for (int i = 0; i < elements.Length; i++) {
			yield return StartCoroutine (ElementAct (elements [i], true));
		}
		// The cast to int drops the fraction, so a value of 3.7 sets _Repeat to 3.
		powerBar.material.SetFloat ("_Repeat", (float)(int)MobileBase.current.currentDef [2]);
		yield return StartCoroutine (ChargeUp (powerBar));
		StartCoroutine (TextFadeIn (powerText, Human.current.currentMana));
		StartCoroutine (P0Periodic (elements [1], 4f));
		powerRegen.gameObject.SetActive (true);
		powerSymbol.gameObject.SetActive (true);
		animating = false;
	}

	public void UpdateStatus ()
	{
		if (!animating) {
			// Mana is cut to an integer and used as an index into intCashe, so 37.8 mana shows
			// entry 37. The index must fall within that array.
			powerText.text = SPDatabase.current.intCashe [(int)Human.current.currentMana];
			powerRegen.text = SPDatabase.current.intCashe [(int)MobileBase.current.currentDef [5]];
			powerBar.fillAmount = Human.current.currentMana * Human.current.powerReciprocal;
		}
	}
}
