/*
 * Each time it is enabled, plays the landing sparks, including child systems, and a landing sound
 * with a random volume and pitch within the set ranges.
 */
using UnityEngine;

//Seperate The Particls
public class LandingParticleSystem : MonoBehaviour {


    public ParticleSystem landingSparks;
    public AudioSource landingSound;
    public float volLowRange;
    public float volHighRange;
    public float lowPitchRange;
    public float highPitchRange;

	void OnEnable()
    {
        landingSparks.Play(true);

        landingSound.volume = UnityEngine.Random.Range(volLowRange, volHighRange);
        landingSound.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);
        landingSound.Play();

    }

}
