/*
 * A health, shield and timer display tied to one WorldObject. SetUp or Activate shows it, and
 * Update keeps it over the unit and refreshes the numbers. When the unit dies, its reUseCounter
 * changes, or health bars are turned off, the display fades its elements out in reverse order and
 * deactivates.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The unit status bar.
/// </summary>
public class QuaterBar : SimpleAnimations 
{
	public Image hpBar, shieldBar, timerBar;
	public Image[] statusIcons;
	private RectTransform self;
	private WorldObject target;
	/// <summary>
	/// Holds the unit's reUseCounter taken in SetUp. If the unit's counter later differs,
	/// CheckTarget treats the unit as a different one and lets it go.
	/// </summary>
	private int targetReuseCounter;
	public Color fullHp, lowHp;
	private Color hpCacheColor, shieldCacheColor;
	public bool taken = false;
	private bool fadingOut = false;

	protected override void Awake ()
	{
		base.Awake ();
		hpCacheColor = hpBar.color;
		shieldCacheColor = shieldBar.color;
		self = GetComponent<RectTransform> ();
	}

	void Update ()
	{
		// The fade-out starts only once: FadeOut sets fadingOut before its first yield, so later
		// frames see it and do not start End again.
		if (CheckTarget () && SPDatabase.current.playerSetting.healthBar ) {
			self.localPosition = target.self.localPosition + target.sphereColli.center; 
			UpdateNumber ();
		}  else if (!fadingOut)
			StartCoroutine (End ());
	}

	/// <summary>
	/// First place to use this UI
	/// </summary>
	/// <param name="unit">Unit.</param>
	public void SetUp (WorldObject unit)
	{
		target = unit;
		taken = true;
		targetReuseCounter = unit.reUseCounter;
		fadingOut = false;
		gameObject.SetActive (true);
		StopAllCoroutines ();
		StartCoroutine (FadeIn ());
		// Size comes from the collider radius: a radius of 1 gives a 3×3 display with a 1.5 health
		// ring and a 1.35 shield ring.
		self.sizeDelta = Vector2.one * unit.sphereColli.radius * 3f;
		hpBar.rectTransform.sizeDelta = self.sizeDelta * 0.50f;
		shieldBar.rectTransform.sizeDelta = self.sizeDelta * 0.45f;

		timerBar.rectTransform.anchoredPosition3D = Vector3.forward * (unit.sphereColli.center.y - 0.05f);
		UpdateStatus ();
	}

	/// <summary>
	/// Reuse after every targeting.
	/// </summary>
	public void Activate ()
	{
		taken = true;
		// A hidden display is shown again and refreshed. One that is fading out has the fade
		// cancelled and fades back in.
		if (!gameObject.activeInHierarchy) {
			gameObject.SetActive (true);
			StartCoroutine (FadeIn ());
			UpdateStatus ();
		} else if (fadingOut) {
			StopAllCoroutines ();
			StartCoroutine (FadeIn ());
			fadingOut = false;
		}
	}

	public void Close ()
	{
		// Close keeps taken set; only End clears it.
		if (gameObject.activeInHierarchy && !fadingOut) {
			StartCoroutine (FadeOut ());
		}
	}

	IEnumerator End ()
	{
		taken = false;
		yield return StartCoroutine (FadeOut ());
		gameObject.SetActive (false);
	}

	IEnumerator FadeIn ()
	{
		// The timer bar is shown only for a valid target with the ShowTimer flag, checked when the
		// fade-in starts.
		if (CheckTarget () && target.currentBool [(int)SPUB.ShowTimer]) {
			timerBar.enabled = true;
		} else {
			timerBar.enabled = false;
		}
		for (int i = 0; i < elements.Length; i++) {
			yield return StartCoroutine (ElementAct (elements [i], true));
		}
	}

	IEnumerator FadeOut ()
	{
		fadingOut = true;
		for (int i = 0; i < statusIcons.Length; i++) {
			statusIcons [i].gameObject.SetActive (false);
		}
		for (int i = elements.Length - 1; i >= 0; i--) {
			yield return StartCoroutine (ElementAct (elements [i], false));
		}
		fadingOut = false;
		gameObject.SetActive (false);
	}

	public void UpdateNumber ()
	{
		hpBar.fillAmount = target.percentHP;
		// The color is lowHp at or below 33% health and fullHp from about 100%; 66% health gives
		// roughly the midpoint, because Lerp clamps t to 0–1.
		hpCacheColor = Color.Lerp (lowHp, fullHp, (target.percentHP - 0.33f) * 1.5f);
		// Bar opacity rises linearly with the unit's maximum HP (or maximum ES for the shield),
		// through the inverse255 factor and 0.02.
		hpCacheColor.a = target.currentDef [(int)SPUnit.HPMax] * SPDatabase.current.inverse255 * 0.02f;
		hpBar.color = hpCacheColor;
		shieldBar.fillAmount = target.percentES;
		shieldCacheColor.a = target.currentDef [(int)SPUnit.ESMax] * SPDatabase.current.inverse255 * 0.02f;
		shieldBar.color = shieldCacheColor;
		if (target.currentBool [(int)SPUB.ShowTimer]) {
			timerBar.fillAmount = target.timeRemain * target.timeRemainInverse;
		}
	}

	public void UpdateStatus ()
	{
		if (CheckTarget ()) {
			for (int i = 0; i < statusIcons.Length; i++) {
				// The first buffs fill the icon slots in order and the unused slots are hidden;
				// buffs beyond the number of slots get no icon.
				if (i < target.buffIcon.Count) {
					statusIcons [i].sprite = SPDatabase.current.buffIcon [(int)target.buffIcon [i]];
					statusIcons [i].gameObject.SetActive (true);
				} else {
					statusIcons [i].gameObject.SetActive (false);
				}
			}
		}
	}

	protected bool CheckTarget ()
	{
		if (!target)
			return false;
		// Clearing the unit's quaterBar link and this target lets go of the unit in both
		// directions, so the fade-out runs without a target.
		if (target.dead || target.reUseCounter != targetReuseCounter) {
			target.quaterBar = null;
			target = null;
			return false;
		}
		return true;
	}
}
