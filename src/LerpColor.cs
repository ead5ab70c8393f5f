/*
 * Cycles a Text color from c1 to c2 once per second, then jumps back to c1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LerpColor : MonoBehaviour {
	private Text tex;
	public Color c1;
	public Color c2;
	private float t;
	
	void Start()
	{
		tex = GetComponent<Text>();
	}
	
	void Update()
	{
		t += Time.deltaTime;
		if (t > 1)
		{
			// Subtracting 1 keeps the overshoot, so the cycle stays in time: 1.02 becomes 0.02.
			t--;
		}
		tex.color = Color.Lerp(c1, c2, t);
	}
}
