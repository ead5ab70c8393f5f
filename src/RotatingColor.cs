/*
 * Fades the Image colour back and forth between color1 and color2; at speed 1 a full round trip
 * takes 2 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotatingColor : MonoBehaviour
{
	public Color color1, color2;
	public float speed = 1f;
	float t;
	Image image;

	void Awake()
	{
		image = GetComponent<Image>();
	}

	void Update () 
	{
		image.color = Color.Lerp(color1, color2, t);
		t = Mathf.PingPong(Time.time * speed, 1f);
	}
}
