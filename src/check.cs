using UnityEngine;

/// <summary>
/// Only logs once on Start; Update does nothing.
/// </summary>
public class check : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Debug.Log ("fk me");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
