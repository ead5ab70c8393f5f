/*
 * Runs a timed teleport. StartTP places and sizes the effect, fills the icon over the delay, and
 * starts sound and particles in the last half second. It then warps every object with a nav agent
 * inside the radius to near the forward base, and deactivates after a half-second tail.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Teleport : MonoBehaviour
{
	public Image icon;
	public ParticleSystem particle;

	AudioSource source;

	void Awake()
	{
		source = GetComponent<AudioSource>(); 
	}

	public IEnumerator StartTP(Vector3 position, float radius, float delay)
	{
		// A radius of 20 gives a horizontal scale of 2 and a particle size of 60.
		transform.localScale = new Vector3(radius * 0.1f, 1f, radius * 0.1f);
		particle.startSize = radius * 3f;
		transform.localPosition = position + Vector3.up;
		float inverseDelay = 1f / delay;
		float time = delay;
		while (time > 0f)
		{
			// Fill rises from 0 to 1; with a 4 s delay and 1 s left it is 0.75.
			icon.fillAmount = 1f - (time * inverseDelay);
			if(time < 0.5f && !source.isPlaying)
			{			
				source.Play();
				particle.Play();
			}			
			yield return null;
			time -= Time.deltaTime;
		}

		// The search is centered on the raised position, one unit above the requested point.
		List<WorldObject> affectedUnits = RTS.AIDetection.FindNearbyObjects(transform.localPosition, radius);
		foreach (WorldObject item in affectedUnits)
		{
			if(item.nav)
				item.nav.Warp(RTS.ResourceManager.GenerateSpawnPoint(ForwardBase.current.self.position, 6f));
		}

		yield return new WaitForSeconds(0.5f);
		source.Stop();
		gameObject.SetActive(false);

	}

}
