using UnityEngine;
using System.Collections;

/// <summary>
/// Spins a transform and reverses its direction at random times. Awake scales the speed vector by a
/// random factor between speedMin and SpeedMax. The Start coroutine flips the sign every 0.3 to 2
/// seconds by default, and Update rotates by speed degrees per second.
/// </summary>
public class RandomRotation00 : MonoBehaviour 
{
	private Transform self;

	public Vector3 speed;
	public float speedMin, SpeedMax;
	public float timeMin = 0.3f, timeMax = 2;
  
	void Awake ()
	{
		self = transform;
		speed *= Random.Range (speedMin, SpeedMax);
	}

	IEnumerator Start ()
	{
		while (true) {
			speed *= -1;
			// WaitForSeconds uses scaled time, so the flips stop at timeScale 0; the unscaled
			// rotation in Update keeps going.
			yield return new WaitForSeconds (Random.Range (timeMin, timeMax));
		}
	}

	void Update ()
	{
		self.Rotate (speed * Time.unscaledDeltaTime);
	}
}
