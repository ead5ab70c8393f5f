/*
 * Places a UI marker over a world unit and animates two shader rings on it. MarkTarget shows the
 * marker and starts FadeIn. Update keeps the marker over the unit's screen position, and once the
 * unit is gone or inactive it fades the marker out and hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Marker00 : MonoBehaviour 
{
	private Image marker00;
	private WorldObject markedUnit;
	private RectTransform self;
	private int ring2, ring1;

	public float speed = 3f;

	void Awake ()
	{
		self = GetComponent<RectTransform> ();
		marker00 = GetComponent<Image> ();

		// Property IDs are looked up once so that FadeIn can read and write the material by
		// integer ID each frame.
		ring2 = Shader.PropertyToID ("_Ring2Move");
		ring1 = Shader.PropertyToID ("_Ring1Move");
	}

	void Update ()
	{
		if (markedUnit && markedUnit.gameObject.activeInHierarchy)
			self.anchoredPosition = (Vector2)MainCam.current.selfCam.WorldToScreenPoint (markedUnit.self.position);
		else if (marker00.color.a > 0f) {
			// Color.black is (0,0,0,1), so this lowers only alpha, by one per second; the 0.85
			// alpha set in MarkTarget fades in about 0.85 s.
			marker00.color -= Color.black * Time.deltaTime;
		} else {
			this.gameObject.SetActive (false);
		}
	}

	public void MarkTarget (WorldObject target)
	{
		gameObject.SetActive (true);
		markedUnit = target;
		marker00.color = Color.yellow - 0.15f * Color.black;
		StartCoroutine (FadeIn ());
	}

	IEnumerator FadeIn ()
	{
		marker00.material.SetFloat (ring2, 0f);
		marker00.material.SetFloat (ring1, 0f);

		// Ring 2 runs from 0 to 1 first and then ring 1 does; at a speed of 3 each ring takes
		// about a third of a second.
		while (marker00.material.GetFloat(ring2) < 1f) {
			marker00.material.SetFloat (ring2, marker00.material.GetFloat (ring2) + Time.deltaTime * speed);
			yield return null;
		}
		while (marker00.material.GetFloat(ring1) < 1f) {
			marker00.material.SetFloat (ring1, marker00.material.GetFloat (ring1) + Time.deltaTime * speed);
			yield return null;
		}
	}
}
