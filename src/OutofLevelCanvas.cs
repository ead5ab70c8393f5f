/*
 * Central out-of-mission UI holder reached through the static current, keeping screen objects,
 * tooltip pieces, icons, sounds, the item or map being modified, and the four decree counters.
 */
using UnityEngine;
using UnityEngine.UI;

public class OutofLevelCanvas : MonoBehaviour {
	public GameObject selectPanel;
	public GameObject inventScreen;
	public GameObject mapScreen;
	public bool inventFront;
	public static OutofLevelCanvas current;
	public BaseItem itemToModify;
	/// <summary>
	/// Set by other UI code before a decree runs; isMap tells which of this field and itemToModify
	/// is in use.
	/// </summary>
	public BaseMap mapToModify;
	public GameObject toolTip, mapToolTip, loadingImage, redCircle, greenCircle;
	public LootToolTip smallTooltip;
	public FadeOutPanel fadeOutPanel;
	public CornerButtons cornorButtons;
	public Text insight, betra, obedi, chaos;
	public bool isMap;
	
	public Color[] unlearnedColorSet, learnedColorSet;
	public Sprite aim, aoe, armor, buff, shield, dmg, deploy, penetrat, resist,
	firerate, hp, hpRegen, statusEffect, statusResist, cost, health, move,
	reflect, cd, lifeSpan, reach, drop;
	public AudioClip mouseOver, mouseClick;
	public AudioSource mouseRelated;
	public Image colorIndicator;
	public Sprite redIndicator, yellowIndicator, blueIndicator, greenIndicator;
	void Awake(){
		current = this;
		// Runs in Awake, so SPDatabase.current must already exist when this canvas wakes.
		UpdateDecreeDisplay();
	}
	
	/// <summary>
	/// Copies the four decree counts into their labels; the decree actions and recycling call it
	/// after each change so the display stays in step with the saved counts.
	/// </summary>
	public void UpdateDecreeDisplay(){
		insight.text = SPDatabase.current.decreeInsight.ToString();
		betra.text = SPDatabase.current.decreeBetrayal.ToString();
		obedi.text = SPDatabase.current.decreeObedience.ToString();
		chaos.text = SPDatabase.current.decreeChaos.ToString();
	}
}
