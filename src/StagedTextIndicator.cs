/*
 * Reveals a loading checklist one line at a time as the async load progresses, each stage
 * unlocking after another 14 percent and rebuilding the whole text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StagedTextIndicator : MonoBehaviour {
	Text loadText;
	int stage = 0;
	float fraction = 0.14f;
	void Awake (){
		loadText = GetComponent<Text> ();
	}
	void Update () {
		// Stage n appears once progress passes n × 0.14: stage 0 appears above zero, stage 2 above
		// 0.28 adds the second line, and stage 7 above 0.98 shows all seven lines; stage 8 would
		// need more than 1.12 and is never reached.
		if (SPDatabase.current.async.progress > stage * fraction) {
			string txt = "...Deploying Forward Base";
			if (stage > 1) {
				txt += "\nCompleted";
				txt += "\n...Installing Commander Unit Augmentations";
			}
			if (stage > 2) {
				txt += "\nCompleted";
				txt += "\n...Calibrating Deployment Manufactoring Process";
			}
			if (stage > 3) {
				txt += "\nCompleted";
				txt += "\n...Connecting Power Generators";
			}
			if (stage > 4) {
				txt += "\nCompleted";
				txt += "\n...Scanning Deployment Site for Objectives";
			}
			if (stage > 5) {
				txt += "\nCompleted";
				txt += "\n...Analyzing Hostile Structure";
			}
			if (stage > 6) {
				txt += "\nCompleted";
				txt += "\n...Synchronizing Tactical Display";
			}
			loadText.text = txt;
			stage ++;
		}
	}
}
