/*
 * Displays the player's free skill points, refreshed each time the text object is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class RemainSkillPointText : MonoBehaviour {
	public Text text;
	public static RemainSkillPointText current;
	void Start () {
		text = GetComponent<Text>();
		current=this;
	}
	void Update () {
		
	}
	void OnEnable () {
		// Fetched again here because OnEnable can run before Start assigns the field.
		text = GetComponent<Text>();
		text.text = PlayerSkills.current.freeSkillPoints.ToString();
	}
}
