using UnityEngine;

/// <summary>
/// Plays the object's AudioSource each time it is enabled; Awake caches the source before the first
/// OnEnable.
/// </summary>
public class PlayAudio : MonoBehaviour 
{
	private AudioSource aud;

	void Awake ()
	{
		aud = GetComponent<AudioSource> ();
	}

	void OnEnable ()
	{
		aud.Play ();
	}
}
