/*
 * A pooled explosion effect. Explode plays its audio with random volume and pitch and starts every
 * child particle system, recoloured in the overload. ReDisable then deactivates the object after
 * the shared fxExpiray wait.
 */
using UnityEngine;
using System.Collections;

public class SmallExplosion : MonoBehaviour
{
    AudioSource source;
    public float volLowRange = .7f;
    public float volHighRange = 1.2f;
    public float lowPitchRange = .75f;
    public float highPitchRange = 1.5f;
    public Transform self;
    public Explosions fxType;
    ParticleSystem[] parti_cache;
    void Awake()
    {
        source = GetComponent<AudioSource>();
        parti_cache = GetComponentsInChildren<ParticleSystem>();
    }
    public void Explode()
    {
        StartCoroutine(ReDisable());
        // GetComponent returns null when no AudioSource is attached, so sound is skipped on such
        // effects.
        if (source)
        {
            source.volume = Random.Range(volLowRange, volHighRange);
            source.pitch = Random.Range(lowPitchRange, highPitchRange);
            source.Play();
        }
        for (int i = 0; i < parti_cache.Length;i++)
        {
            // Play(false) starts only this system, not its children; every child is already in the
            // cache from GetComponentsInChildren.
            parti_cache[i].Play(false);
        }
    }
    public void Explode(Color fxColor)
    {
        StartCoroutine(ReDisable());
        if (source)
        {
            source.volume = Random.Range(volLowRange, volHighRange);
            source.pitch = Random.Range(lowPitchRange, highPitchRange);
            source.Play();
        }
        for (int i = 0; i < parti_cache.Length; i++)
        {
            parti_cache[i].startColor = fxColor;
            parti_cache[i].Play(false);
        }
    }
    IEnumerator ReDisable()
    {
        // The same wait object from GameObjectList is yielded by every explosion.
        yield return GameObjectList.current.fxExpiray;

        gameObject.SetActive(false);
    }
}
