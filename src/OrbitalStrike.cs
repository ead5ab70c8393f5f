/*
 * Plays the orbital strike beam. Beam shows target rings sized from abilityOffense[16], drops a
 * vertical line and lights that thin out over 2 seconds, then damages enemies in that radius,
 * triggers a bloom flash and plays the explosion sound. casting stays true while the beam runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OrbitalStrike : MonoBehaviour {

    public Player player;
    public float[] abilityOffense;
    public bool[] abilityBools;
    public bool casting;
    public AudioClip charging;
    public AudioClip exploding;
    public float charingV = 0.2f;
    public float explodingV = 1f;
    LineRenderer hh;
    public Light p1;
    public Light p2;
    public Transform outerRing;
    public Transform innerRing;
    float z;
    ParticleSystem particle;
    AudioSource source;

	void Awake()
	{
		hh = GetComponentInChildren<LineRenderer>();
		particle = GetComponent<ParticleSystem>();
		source = GetComponent<AudioSource>();
	}


	void Explosion()
	{
		// abilityOffense[16] is both the damage radius and the ring size. Objects with no player
		// are skipped.
		List<WorldObject> col = RTS.AIDetection.FindNearbyObjects(transform.position, abilityOffense[16]);
		foreach (WorldObject item in col)
		{
			if(item.player && item.player.sides != player.sides)
				item.TakeDamage(abilityOffense, abilityBools, null);
		}
	}

	public IEnumerator Beam()
	{
		source.PlayOneShot(charging, charingV);
		// The outer ring is twice the inner ring's scale, so a radius of 10 gives scales of 20 and
		// 10.
		outerRing.localScale = new Vector3(abilityOffense[16] * 2f, abilityOffense[16] * 2f, 1f);
		innerRing.localScale = new Vector3(abilityOffense[16], abilityOffense[16], 1f);
		outerRing.gameObject.SetActive(true);
		innerRing.gameObject.SetActive(true);

		p1.intensity = 0.5f;
		p2.intensity = 0.5f;
		p1.enabled = true;
		p2.enabled = true;
		casting =true;
		
		hh.enabled = true;
		hh.SetWidth(2f, 2f);
		// The beam runs from 60 units above the strike point down to it.
		hh.SetPosition(0, new Vector3(0f, 60f, 0.2f));
		hh.SetPosition(1, new Vector3(0f, 0f, 0.2f));
		z = 2f;

		particle.Play();
		p1.intensity = 2f;
		p2.intensity = 2f;

		float rtime = 2f;
		while (rtime > 0f)
		{		
			// Width and light intensity drop 0.8 per second from 2, ending near 0.4 after the
			// 2-second loop.
			z -= Time.deltaTime * 0.8f;
			hh.SetWidth(z, z);
			p1.intensity = z;
			p2.intensity = z;
			yield return null;
			rtime -= Time.deltaTime;
		}

		hh.enabled = false;
		p1.enabled = false;
		p2.enabled = false;
		Explosion();
		outerRing.gameObject.SetActive(false);
		innerRing.gameObject.SetActive(false);
		UnityStandardAssets.ImageEffects.BloomOptimized.current.BloomShot();	

		source.PlayOneShot(exploding, explodingV);
		casting = false;		
	}

}
