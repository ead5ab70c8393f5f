/*
 * Switches the camera's ascii effect on while the player is inside this trigger and fades it out
 * on exit. Dialogue 41 plays only the first time.
 */
using UnityEngine;
using System.Collections;

public class InvisibleWall : MonoBehaviour {
	/// <summary>
	/// Static, so the dialogue plays once across every wall instance, not once per wall.
	/// </summary>
	public static bool said;

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			if (!said)
			{
				DialogueSystem.current.StartDialoge(41);
				said = true;
			}
			// Stops ColliderRenew if it is running, leaving the collider enabled.
			StopAllCoroutines();
			MainCam.current.CamEffect(CamEffectTypes.Ascii, 5);
		}
	}

	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag("Player"))
		{
			MainCam.current.CamEffect(CamEffectTypes.Ascii_FadeOut, 2);
		}
	}

	IEnumerator ColliderRenew()
	{
		GetComponent<Collider>().enabled = false;
		yield return GameObjectList.current.fifteen;
		GetComponent<Collider>().enabled = true;
	}
}
