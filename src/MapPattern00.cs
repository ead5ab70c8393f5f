/*
 * Feeds unscaled time into the _T00 property of every listed material each frame, so their
 * animation continues while the game is paused.
 */
using UnityEngine;

public class MapPattern00 : MonoBehaviour 
{
	public Material[] t00Animated;
	private int t00;

	void Awake()
	{
		// The property ID is looked up once here instead of by name on every frame.
		t00 = Shader.PropertyToID("_T00");
	}

	void Update()
	{
		for (int i = 0; i < t00Animated.Length; i++)
		{
			t00Animated[i].SetFloat(t00, Time.unscaledTime);
		}
	}
}
