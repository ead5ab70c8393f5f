/*
 * Gives each clip its own child object with an AudioSource, all grouped under one parent object,
 * and controls playback by clip. The constructor builds the parent and passes the lists to Add,
 * which makes the children and maps each clip to its child. Play, Pause, Stop and IsPlaying find
 * the child by its clip, and do nothing or return false for a clip that was never added.
 */
using System.Collections.Generic;
using UnityEngine;

public class AudioElement
{
	private GameObject element;
	private Dictionary<AudioClip, GameObject> soundObjects = new Dictionary<AudioClip, GameObject>();

	public AudioElement(List<AudioClip> sounds, List<float> volumes, string id, Transform parentTransform)
	{
		// Add pairs clips with volumes by index, so the counts must match; otherwise no parent is
		// made and every lookup finds nothing.
		if (sounds == null || sounds.Count == 0 || volumes == null || volumes.Count == 0 || sounds.Count != volumes.Count)
			return;
		
		element = new GameObject("AudioElement_" + id);
		if (parentTransform)
			element.transform.parent = parentTransform;
		else
		{
			// With no parent given, the object goes under a GameObjectList found in the scene, or
			// stays at the root if there is none.
			GameObjectList list = Object.FindObjectOfType(typeof(GameObjectList)) as GameObjectList;
			if (list)
				element.transform.parent = list.transform;
		}
		Add(sounds, volumes);
	}

	public void Add(List<AudioClip> sounds, List<float> volumes)
	{
		for (int i = 0; i < sounds.Count; ++i)
		{
			AudioClip sound = sounds[i];
			// A null clip is skipped along with its volume, so later clips keep their own volumes.
			if (!sound)
				continue;
			
			GameObject go = new GameObject(sound.name);
			go.AddComponent(typeof(AudioSource));
			go.GetComponent<AudioSource>().clip = sound;
			go.GetComponent<AudioSource>().volume = volumes[i];
			go.transform.parent = element.transform;
			// Dictionary.Add throws if the clip is already a key, so each clip can be added once.
			soundObjects.Add(sound, go);
		}
	}
	
	public void Play(AudioClip sound)
	{
		// A clip that is already playing is left alone rather than restarted.
		if (soundObjects.TryGetValue(sound, out GameObject go) && !go.GetComponent<AudioSource>().isPlaying)
			go.GetComponent<AudioSource>().Play();
	}
	
	public void Pause(AudioClip sound)
	{
		if (soundObjects.TryGetValue(sound, out GameObject go))
			go.GetComponent<AudioSource>().Pause();
	}
	
	public void Stop(AudioClip sound)
	{
		if (soundObjects.TryGetValue(sound, out GameObject go))
			go.GetComponent<AudioSource>().Stop();
	}

	public bool IsPlaying(AudioClip sound)
	{
		if (soundObjects.TryGetValue(sound, out GameObject go))
			return go.GetComponent<AudioSource>().isPlaying;
		return false;
	}
}
