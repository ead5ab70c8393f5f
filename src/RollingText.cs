/*
 * Loops forever: every interval seconds it sends a randomly chosen line across the next Text in
 * round-robin order, from startLoc to endLoc.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RollingText : MonoBehaviour
{

	public Text[] texts;
	public List<string> lines;
	public Vector2 startLoc, endLoc;
	public float speed = 0.2f;
	public float interval = 0.3f;

	
	IEnumerator Start()
	{
		int index = 0;

		while (true)
		{
			// Random.Range with ints excludes the upper bound, so any line index from 0 to Count-1
			// can be picked.
			StartCoroutine(TextMove(texts[index], lines[Random.Range(0, lines.Count)]));

			index = (index + 1) % texts.Length;


			yield return new WaitForSeconds(interval);
		}
	}
	
	IEnumerator TextMove(Text text, string line)
	{
		text.text = line;
		RectTransform rec = text.GetComponent<RectTransform>();
		rec.gameObject.SetActive(true);
		rec.anchoredPosition = startLoc;
		// t grows by speed per unscaled second, so the slide takes 1/speed seconds: 5 seconds at
		// the default 0.2, unaffected by time scale.
		for (float t = 0f; t < 1f;)
		{
			rec.anchoredPosition = Vector2.Lerp(startLoc, endLoc, t);
			t += Time.unscaledDeltaTime * speed;
			yield return null;
		}

		rec.gameObject.SetActive(false);

	}
}
