/*
 * Component with empty Start and Update, so it has no behavior.
 */
using UnityEngine;

public class ForwardBaseCanvas : MonoBehaviour {
	void Start () {
	}

	void Update () {
	}
}
