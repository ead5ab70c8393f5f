/*
 * Drives the player's health and shield display from the values on MobileBase.current. On start it
 * plays an intro in order: the inherited element animations, the two bars charging up, and the
 * number texts fading in. Only after that does it enable the regen readouts and let UpdateStatus
 * write anything. From then on, UpdateStatus copies the stats into the texts, colors and bar fills
 * each time it is called. ShakeHp adds a short positional shake and a white flash on the shield
 * bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using TeamUtility.IO;


public class HpDisplay : SimpleAnimations
{
	#region Hp Display

	public Image hpBar;
	public Color hpBarFull;
	public Color hpBarLow;

	#endregion

	#region Shield
	public Image shieldBar;
	public Color shieldBarColor;
	public float chargeSpeed = 0.5f;
	public Text shieldRegen;
	public Text shieldRegenSymbol;
	public Color shieldRegenHigh;
	public Color shieldRegenLow;
	public Text shieldAmont;
	public Color shieldColorFull;
	public Color shieldColorLow;

	#endregion

	#region HP
	public Text hpRegen;
	public Text hpRegenSymbol;
	public Color hpRegenHigh;
	public Color hpRegenLow;
	public Text hpAmount;
	public Color hpFull;
	public Color hpLow;

	#endregion

	#region Cosmetco
	public Image line;
	#endregion

	/// <summary>
	/// Captured in Awake; each shake frame places the display at a random offset from this point,
	/// so offsets never pile up.
	/// </summary>
	private Vector3 origin;
	private Transform self;
	private float shakeTimer;
	private bool shaking;
	public float shakeMag = 1;
	private float t01;
	private bool shieldFlashing;
	/// <summary>
	/// Stays true until the intro ends. While it is set, UpdateStatus returns at once and cannot
	/// overwrite texts that are still fading in.
	/// </summary>
	private bool animating = true;

	protected override void Awake()
	{
		base.Awake();
		self = transform;
		origin = self.localPosition;
	}

	private void Start()
	{
		StartCoroutine(AnimateIn());
	}

	private IEnumerator AnimateIn()
	{
		for (int i = 0; i < elements.Length; i++)
		{
			yield return StartCoroutine(ElementAct(elements[i], true));
		}
		yield return StartCoroutine(ChargeUp(hpBar));
		yield return StartCoroutine(ChargeUp(shieldBar));
		// This fade is not awaited, so the shield number fades in alongside the hit point number
		// started two lines below.
		StartCoroutine(TextFadeIn(shieldAmont, MobileBase.current.energyShield));
		line.gameObject.SetActive(true);
		yield return StartCoroutine(TextFadeIn(hpAmount, MobileBase.current.hitPoints));
		hpRegen.gameObject.SetActive(true);
		shieldRegen.gameObject.SetActive(true);
		hpRegenSymbol.gameObject.SetActive(true);
		shieldRegenSymbol.gameObject.SetActive(true);
		animating = false;
		UpdateStatus();
	}

	public void ShakeHp()
	{
		// Every call resets the timer to half a second, so repeated hits lengthen one shake
		// instead of stacking new ones. The flags keep at most one shake and one flash coroutine
		// running.
		shakeTimer = 0.5f;
		if (!shaking)
		{
			StartCoroutine(Shake());
		}
		shieldBar.color = Color.white;
		t01 = 0.0f;
		if (!shieldFlashing)
		{
			StartCoroutine(ShieldBarFlash());
			shieldFlashing = true;
		}
	}

	private IEnumerator ShieldBarFlash()
	{
		// Uses unscaled time, so the flash from white back to shieldBarColor takes about one real
		// second even when the game is paused.
		while (t01 < 1)
		{
			t01 += Time.unscaledDeltaTime;
			shieldBar.color = Color.Lerp(Color.white, shieldBarColor, t01);
			yield return null;
		}
		shieldFlashing = false;
	}

	private IEnumerator Shake()
	{
		shaking = true;
		while (shakeTimer > 0)
		{
			self.localPosition = origin + UnityEngine.Random.insideUnitSphere * shakeMag;
			shakeTimer -= Time.unscaledDeltaTime;
			yield return null;
		}
		shaking = false;
	}

	public void Dead()
	{
		shieldAmont.text = SPDatabase.current.intCashe[0];
		hpAmount.text = SPDatabase.current.intCashe[0];
	}

	public void UpdateStatus()
	{
		if (animating)
		{
			return;
		}
		// Each stat is shown by looking up the cached text at its integer value. The cast
		// truncates, so a shield of 99.7 reads entry 99.
		shieldRegen.text = SPDatabase.current.intCashe[(int)MobileBase.current.currentDef[4]];
		if (MobileBase.current.shieldRegening)
		{
			shieldRegenSymbol.text = "+";
			shieldRegenSymbol.color = shieldRegenHigh;
			shieldRegen.color = shieldRegenHigh;
		}
		else
		{
			shieldRegenSymbol.text = "=";
			shieldRegenSymbol.color = shieldRegenLow;
			shieldRegen.color = shieldRegenLow;
		}
		shieldAmont.text = SPDatabase.current.intCashe[(int)MobileBase.current.energyShield];
		if (MobileBase.current.energyShield < 100)
		{
			shieldAmont.color = shieldColorLow;
		}
		else
		{
			shieldAmont.color = shieldColorFull;
		}
		hpRegen.text = SPDatabase.current.intCashe[(int)MobileBase.current.currentDef[3]];
		if (MobileBase.current.currentDef[3] < 10)
		{
			hpRegen.color = hpRegenLow;
			hpRegenSymbol.color = hpRegenLow;
		}
		else
		{
			hpRegen.color = hpRegenHigh;
			hpRegenSymbol.color = hpRegenHigh;
		}
		hpAmount.text = SPDatabase.current.intCashe[(int)MobileBase.current.hitPoints];
		// Color.Lerp clamps its factor. At 33% health or below the color is hpLow, at 66% the
		// factor is 0.495, and at full health 1.005 clamps to hpFull.
		hpAmount.color = Color.Lerp(hpLow, hpFull, (MobileBase.current.percentHP - 0.33f) * 1.5f);
		hpBar.fillAmount = MobileBase.current.percentHP;
		if (MobileBase.current.lowLife)
		{
			// The pulse is sampled from real time only when UpdateStatus runs, so it animates only
			// as often as callers refresh the display.
			hpBar.color = Color.Lerp(hpBarLow, Color.red, Mathf.PingPong(Time.realtimeSinceStartup, 1));
		}
		else
		{
			hpBar.color = Color.Lerp(hpBarLow, hpBarFull, (MobileBase.current.percentHP - 0.33f) * 1.5f);
		}

		shieldBar.fillAmount = MobileBase.current.percentES;
	}

}
