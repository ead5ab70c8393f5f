/*
 * Publishes the most recently awakened instance through the static current field.
 */
using UnityEngine;

public class CaptureAndHold : MonoBehaviour
{
	public static CaptureAndHold current;
	void Awake(){
		current = this;
	}
}
