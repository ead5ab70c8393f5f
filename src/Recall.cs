/*
 * Plays a timed recall that follows the mobile base, shows a countdown with a progress bar and
 * timer text, then warps the base near a chosen position. StartRecall resets state and starts
 * RecallProcess. RecallProcess animates the inherited elements in order, counts down, warps
 * MobileBase.current.nav to a spawn point generated around the position, then animates the
 * elements out in reverse before hiding the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Recall : SimpleAnimations
{

	public ParticleSystem particle;
	public Text text;
	public Image progressBar;
	public GameObject cube;
	AudioSource source;

	protected override void Awake()
	{
		base.Awake();
		source = GetComponent<AudioSource>();

		// Stays hidden until StartRecall activates it, which must happen before a coroutine can
		// start on it.
		gameObject.SetActive(false);

	}

	public void StartRecall(float delay, Vector3 posi)
	{
		gameObject.SetActive(true);
		// Lets a new call restart a recall that is already in progress.
		StopAllCoroutines();
		source.Stop();
		ResetElements();
		text.gameObject.SetActive(false);
		progressBar.gameObject.SetActive(false);
		cube.gameObject.SetActive(false);
		transform.localPosition = MobileBase.current.self.position;
		StartCoroutine(RecallProcess(delay, posi));
	}
	
	void Update()
	{
		transform.localPosition = MobileBase.current.self.position;
	}
	
	public IEnumerator RecallProcess(float delay, Vector3 posi)
	{
		yield return SPDatabase.current.waitCaches[100];

		for (int i = 0; i < elements.Length; i++)
		{
			yield return StartCoroutine(ElementAct(elements[i], true));
		}

		text.gameObject.SetActive(true);
		progressBar.gameObject.SetActive(true);
		float inverseDelay = 1f / delay;
		for (float i = delay; i > 0f; i -= Time.deltaTime)
		{
			// Fill is 1 - i/delay: with delay 15 it is 0 at first and 0.5 at i = 7.5, where the
			// timer text reads entry 750.
			progressBar.fillAmount = 1f - i * inverseDelay;
			text.text = SPDatabase.current.timerCashe[(int)(i * 100)];

			// Fires once in the last half second; the isPlaying check stops it repeating.
			if (i < 0.5f && !source.isPlaying)
			{
				source.Play();
				particle.Play();

				cube.gameObject.SetActive(true);
			}

			yield return null;
		}

		text.text = SPDatabase.current.timerCashe[0];

	

		MobileBase.current.nav.Warp(RTS.ResourceManager.GenerateSpawnPoint(posi,8));

		MainCam.current.InstantPosiUpdate();

		yield return new WaitForSeconds(0.5f);

		cube.gameObject.SetActive(false);

		for (int i = elements.Length - 1; i >= 0; i--)
		{
			yield return StartCoroutine(ElementAct(elements[i], false));
		}

		source.Stop();

		gameObject.SetActive(false);


	}
}
