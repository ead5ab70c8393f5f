/*
 * When disabled, it passes delay to DialogueSystem's ScriptedLevelTrigger if a DialogueSystem
 * exists.
 */
using UnityEngine;

public class ScriptedTrigger1 : MonoBehaviour
{
	public float delay;

	void Start () {
		
	}
	
	void Update () {
		
	}
	void OnDisable(){
		if(DialogueSystem.current){
			DialogueSystem.current.ScriptedLevelTrigger(delay);
		}
	}
}
