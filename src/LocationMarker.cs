/*
 * Marks a clicked spot with a ring that grows, plays a click sound, and then hides itself.
 */
using UnityEngine;
using System.Collections;

public class LocationMarker : MonoBehaviour {
    public static LocationMarker current;
    Transform self;
    AudioSource clickAudio;
    void Awake()
    {
        self = transform;
        clickAudio = GetComponent<AudioSource>();
        current = this;
        // Hidden right after it registers as current, so it appears only when MarkLocation is
        // called.
        gameObject.SetActive(false);
    }

    public void MarkLocation(Vector3 spot)
    {
        self.position = spot + Vector3.up;
        // The object must be active before StartCoroutine, and StopAllCoroutines makes a new mark
        // restart the growth from scale 1.
        gameObject.SetActive(true);
        StopAllCoroutines();
        StartCoroutine(Expand());
        // Skips playing while the sound is already going, so rapid clicks do not restart or layer
        // it.
        if (!clickAudio.isPlaying)
        {
            clickAudio.Play();
        }
    }

    IEnumerator Expand()
    {
        self.localScale = Vector3.one;
        float k = 1f;
        // k grows by 10 per second, from 1 to 5 in about 0.4 seconds. Only x and y are scaled.
        while (k < 5)
        {
            self.localScale = new Vector3(k, k, 1);
            k += Time.deltaTime * 10f;
            yield return null;
        }
        gameObject.SetActive(false);
    }
}
