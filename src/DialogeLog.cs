/*
 * Adds one log entry per recorded dialogue: it instantiates the conponentText prefab under this
 * object and fills it through DialogueRecord.
 */
using UnityEngine;
using UnityEngine.UI;

public class DialogeLog : MonoBehaviour {

	public GameObject conponentText;
	Transform self;

	public void RecordDialogue(Dialogues dialog){
		GameObject newWindows = (GameObject)Object.Instantiate(conponentText);
		// Passing false keeps the prefab's local layout values instead of its world placement.
		newWindows.transform.SetParent(transform, false);
		newWindows.GetComponent<DialogueRecord>().SetRecord(dialog);
	}
}
