/*
 * Plays background music from three clip lists, starting with a peace or space track. When each
 * clip ends, Invoke with the clip length plays the next clip. It is a war track when
 * AI.current.defenderPower is at least 50; below that, and when not in space, it is a peace track.
 * Each list needs at least one clip, because Random.Range(0, 0) gives index 0.
 */
using UnityEngine;
using System.Collections;

public class Music : MonoBehaviour 
{
	public static Music current;
	public AudioClip[] musicPeace, musicWar, musicSpace;
	public bool space; 
	public AudioSource bGM;

	void Awake ()
	{
		current = this;
		bGM = GetComponent<AudioSource> ();
		bGM.volume = SPDatabase.current.playerSetting.musicV;
	}

	void Start ()
	{
		PlayPeaceBMG ();
	}

	void PlayPeaceBMG ()
	{
		if (!space) {
			bGM.clip = musicPeace [UnityEngine.Random.Range (0, musicPeace.Length)];
		} else {
			bGM.clip = musicSpace [UnityEngine.Random.Range (0, musicSpace.Length)];
		}
		bGM.Play ();
		// A defenderPower of 49 queues another peace track and 50 switches to war music.
		if (AI.current.defenderPower < 50f) {
			if (!space)
				Invoke ("PlayPeaceBMG", bGM.clip.length);
		} else {
			Invoke ("PlayWarBMG", bGM.clip.length);
		}
	}

	WaitForSeconds periodicCheck = new WaitForSeconds(5f);
	IEnumerator CheckMusic ()
	{
		while (true) {
			yield return periodicCheck;
			if (!bGM.isPlaying) {
				if (AI.current.defenderPower < 50f) {
					if (!space)
						Invoke ("PlayPeaceBMG", bGM.clip.length);
				} else {
					Invoke ("PlayWarBMG", bGM.clip.length);
				}
			}
		}
	}

	void PlayWarBMG ()
	{
		bGM.clip = musicWar [UnityEngine.Random.Range (0, musicWar.Length)];
		bGM.Play ();
		if (AI.current.defenderPower < 50f) 
			Invoke ("PlayPeaceBMG", bGM.clip.length);
		else 
			Invoke ("PlayWarBMG", bGM.clip.length);
	}
}
