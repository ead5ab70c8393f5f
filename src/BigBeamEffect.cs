/*
 * Runs an endless loop that fires one randomly chosen beam set at a time. After a 200-second wait,
 * the chosen set's light and muzzle particles switch on with the charging sound. Then, after the
 * wait held in GameObjectList.current.five, the firing sound plays and both beams show for about
 * four seconds with scrolling textures. Everything then switches off and the loop waits another
 * 200 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BigBeamEffect : MonoBehaviour
{
	public BeamSet[] beamSet;
	public AudioClip chargingSound;
	public AudioClip firingSound;
	AudioSource audi;
	/// <summary>
	/// A single cached 200-second wait, reused before the first shot and between all later shots,
	/// so no new wait object is created per cycle.
	/// </summary>
	WaitForSeconds t200 = new WaitForSeconds(200);
	void Awake () {
		audi = GetComponent<AudioSource>();
	}
	IEnumerator Start () {
		yield return t200;
		while(true){
			// Integer Random.Range excludes its upper bound, so indices 0 to Length-1 can be
			// chosen; an empty beamSet makes the next line throw.
			int beamIndex = Random.Range(0, beamSet.Length);
			beamSet[beamIndex].light.enabled = true;
			beamSet[beamIndex].light.range = 100;
			beamSet[beamIndex].mussle.Play();
			audi.PlayOneShot(chargingSound);
			yield return GameObjectList.current.five;
			audi.PlayOneShot(firingSound);
			beamSet[beamIndex].light.range = 200;
			beamSet[beamIndex].outBeam.enabled = true;
			beamSet[beamIndex].innerBeam.enabled = true;
			// t counts down four seconds of frame time. The outer beam's offset runs from 40 to 0
			// on its second axis and the inner beam's from 4 to 0 on its first, so the two
			// textures scroll in different directions at different speeds.
			float t = 4;
			while(t > 0){
				beamSet[beamIndex].outBeam.material.mainTextureOffset = new Vector2(0, t * 10);
				beamSet[beamIndex].innerBeam.material.mainTextureOffset = new Vector2 (t,0);
				yield return null;
				t -= Time.deltaTime;
			}
			beamSet[beamIndex].outBeam.enabled = false;
			beamSet[beamIndex].innerBeam.enabled = false;
			beamSet[beamIndex].mussle.Stop();
			beamSet[beamIndex].light.enabled = false;
			yield return t200;
		}
	}
	[System.Serializable]
	public class BeamSet{
		public Light light;
		public ParticleSystem mussle;
		public LineRenderer outBeam;
		public LineRenderer innerBeam;
	}
}
