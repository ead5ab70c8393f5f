/*
 * Fills one status row from a StatusInfo record by activating the row and copying the record's
 * icon, tint and text into it. StatusInfo is a serializable holder filled through its constructor.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatusInfoSlot : MonoBehaviour {
	public Image icon;
	public Text text;
	public void SetSlot (StatusInfo info){
		gameObject.SetActive (true);
		icon.sprite = info.sprite;
		icon.color = info.color;
		text.text = info.description;
	}
}

[System.Serializable]
public class StatusInfo {
	public Sprite sprite;
	public Color color;
	public string description;
	public StatusInfo (Sprite sprite0, Color color0, string description0){
		sprite = sprite0;
		color = color0;
		description = description0;
	}
}
