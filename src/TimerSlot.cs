/*
 * Runs one countdown chip in the timer row. StartTimer loads the time together with a symbol,
 * title and description, then activates the slot, which widens from 1 to 80 and plays each
 * element's entry animation in order. Update counts down in game time, filling the outer bar and
 * printing the seconds left. Once the time drops below zero, the slot plays the exit animations in
 * reverse order, narrows back to 1 and deactivates itself, which makes it free to reuse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TimerSlot : SimpleAnimations {
	public float remainingTime;
	float inverseTime;
	public Image outerBar;
	public Text symbol;
	public Text timeText;
	string title;
	string description;
	LayoutElement layoutElement;
	/// <summary>
	/// The width the slot opens to.
	/// </summary>
	float size = 80;
	/// <summary>
	/// Set once the close sequence starts, so Update stops counting and does not start the close
	/// again.
	/// </summary>
	bool closeing = false;
	protected override void Awake (){
		// base.Awake records the element colours and the shader id that the animations depend on.
		base.Awake ();
		layoutElement = GetComponent <LayoutElement> ();
	}
	void Update () {
		if (!closeing) {
			if (remainingTime < 0) {
				EndTimer ();
				closeing = true;
				timeText.text = "0.00";
			} else {
				// The bar shows the fraction of time elapsed: with a 10 second timer and 2.5
				// seconds left, it is 1 - 2.5 × 0.1 = 0.75.
				outerBar.fillAmount = 1 - remainingTime * inverseTime;
				// Short times use the cached string for the count in hundredths, so 3.456 seconds
				// reads entry 345; longer times are formatted on the spot with two decimals.
				if (remainingTime * 100 < SPDatabase.current.timerCashe.Length) {
					timeText.text = SPDatabase.current.timerCashe[(int)(remainingTime * 100)];
				} else {
					timeText.text = remainingTime.ToString ("F2");
				}
				// Counts down in scaled time, so the timer pauses with the game, while the open
				// and close animations use real time.
				remainingTime -= Time.deltaTime;
			}
		}
	}
	public void StartTimer(float time, AIEvents type){
		closeing = false;
		remainingTime = time;
		// The reciprocal is cached so Update can multiply instead of dividing every frame.
		inverseTime = 1f / time;
		symbol.text = GetSymbol (type);
		gameObject.SetActive (true);
		StartCoroutine (InitiateTimer ());
		title = GetTitle (type);
		description = GetDescription (type);
	}
	public void StartTimer(float time, string symbolT, string titleT, string descriptionT){
		closeing = false;
		remainingTime = time;
		inverseTime = 1f / time;
		symbol.text = symbolT;
		title = titleT;
		description = descriptionT;
		gameObject.SetActive (true);
		StartCoroutine (InitiateTimer ());
	}
	IEnumerator InitiateTimer(){
		// The slot starts collapsed; at 200 units per second of real time, the width reaches 80 in
		// about 0.4 seconds.
		layoutElement.preferredWidth = 1;
		while (!Mathf.Approximately(layoutElement.preferredWidth, size)) {
			layoutElement.preferredWidth = Mathf.MoveTowards(layoutElement.preferredWidth, size, 200 * Time.unscaledDeltaTime);
			yield return null;
		}
		// Each element's animation finishes before the next one starts.
		for (int i = 0; i < elements.Length; i++) {
			yield return StartCoroutine(ElementAct(elements[i], true));
		}
	}
	void EndTimer (){
		// Stops InitiateTimer if the slot is still opening, so the opening and closing animations
		// do not both change the width and the elements.
		StopAllCoroutines ();
		StartCoroutine (CloseTimer ());
	}
	IEnumerator CloseTimer (){
		// Exit animations run in the reverse of the entry order, last element first.
		for (int i = elements.Length - 1; i >= 0; i--) {
			yield return StartCoroutine(ElementAct(elements[i], false));
		}
		while (!Mathf.Approximately(layoutElement.preferredWidth, 1)) {
			layoutElement.preferredWidth = Mathf.MoveTowards(layoutElement.preferredWidth, 1, 200 * Time.unscaledDeltaTime);
			yield return null;
		}
		gameObject.SetActive (false);
	}
	public void MouseOverDescriptions(){
		// The title and description go to the objective panel only when tooltips are on in the
		// player settings.
		if (SPDatabase.current.playerSetting.tooltips) {
			ReferenceKeeper.current.objPanel.SetMenu (title, description);
		}
	}
	/// <summary>
	/// Several event types share a letter; for example, beacon and normal attack waves both show A.
	/// An unlisted type is logged and gets an empty string.
	/// </summary>
	string GetSymbol (AIEvents type){
		switch (type) {
		case AIEvents.AttackWave_Base:
			return "D";
		case AIEvents.AttackWave_Beacon:
			return "A";
		case AIEvents.AttackWave_Core:
			return "H";
		case AIEvents.AttackWave_DefBaseForce:
			return "E";
		case AIEvents.AttackWave_Fullforce:
			return "F";
		case AIEvents.AttackWave_Intercept:
			return "I";
		case AIEvents.AttackWave_Normal:
			return "A";
		case AIEvents.AttackWave_Tide:
			return "T";
		case AIEvents.Bomb_Wave_Random:
			return "B";
		case AIEvents.Extraction_wave_Normal:
			return "E";
		case AIEvents.Escape_Response_Full:
			return "E";
		case AIEvents.Escape_Response_Low:
			return "E";
		default:
			Debug.Log ("Symbol error" + type);
			return string.Empty;
		}
	}
	/// <summary>
	/// Maps each event type to its title, as GetSymbol does for letters; an unlisted type is logged
	/// with the same message and gets an empty string.
	/// </summary>
	string GetTitle (AIEvents type){
		switch (type) {
		case AIEvents.AttackWave_Base:
			return "Forward Base assault";
		case AIEvents.AttackWave_Beacon:
			return "Attack wave";
		case AIEvents.AttackWave_Core:
			return "Hunter wave";
		case AIEvents.AttackWave_DefBaseForce:
			return "Headquater assault";
		case AIEvents.AttackWave_Fullforce:
			return "Brutal assault";
		case AIEvents.AttackWave_Intercept:
			return "Direct assault";
		case AIEvents.AttackWave_Normal:
			return "Attack wave";
		case AIEvents.AttackWave_Tide:
			return "Tidal wave";
		case AIEvents.Bomb_Wave_Random:
			return "Bomb wave";
		case AIEvents.Extraction_wave_Normal:
			return "Extraction";
		case AIEvents.Escape_Response_Full:
			return "Heavy Escape Response";
		case AIEvents.Escape_Response_Low:
			return "Escape Response";
		default:
			Debug.Log ("Symbol error" + type);
			return string.Empty;
		}
	}
	/// <summary>
	/// Gives the hover text for each event type; an unlisted type is logged and gets an empty
	/// string.
	/// </summary>
	string GetDescription (AIEvents type){
		switch (type) {
		case AIEvents.AttackWave_Base:
			return "A wave of hostile will drop near forward base.";
		case AIEvents.AttackWave_Beacon:
			return "A wave of hostile will drop near one of it's structures and attack forward base.";
		case AIEvents.AttackWave_Core:
			return "A wave of hostile will drop near one of it's structures and attack commander unit.";
		case AIEvents.AttackWave_DefBaseForce:
			return "A wave of hostile will drop near enemy headquater and attack commander unit.";
		case AIEvents.AttackWave_Fullforce:
			return "A massive wave of enemies incoming.";
		case AIEvents.AttackWave_Intercept:
			return "A wave of hostile will drop near commander unit.";
		case AIEvents.AttackWave_Normal:
			return "A wave of hostile will drop near one of it's structures and attack forward base.";
		case AIEvents.AttackWave_Tide:
			return "A series of small squad of hostiles will attack commander unit";
		case AIEvents.Bomb_Wave_Random:
			return "Several bomb will drop near commander unit";
		case AIEvents.Extraction_wave_Normal:
			return "Preparing for extraction";
		case AIEvents.Escape_Response_Full:
			return "Drop Scrambler Recharging, enemy is taking advantage and retailiating with full force!";
		case AIEvents.Escape_Response_Low:
			return "Drop Scrambler Recharging, enemy is taking advantage and retailiating!";
		default:
			Debug.Log ("Symbol error" + type);
			return string.Empty;
		}
	}
}
