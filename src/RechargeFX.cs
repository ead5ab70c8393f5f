/*
 * Plays a one-shot shrink effect. On enable it plays its audio and narrows the attached line from
 * width 2 by one unit per second. Once the width falls to .2, about 1.8 seconds later, it
 * deactivates itself.
 */
using UnityEngine;
using System.Collections;

public class RechargeFX : MonoBehaviour
{
    LineRenderer liner;
    AudioSource audi;
    void Awake()
    {
        liner = GetComponent<LineRenderer>();
        audi = GetComponent<AudioSource>();
    }
    void OnEnable()
    {
        StartCoroutine(Shrink());
    }
    IEnumerator Shrink()
    {
        float newSpeed = 2;
        audi.Play();
        while (newSpeed > .2f)
        {
            liner.SetWidth(newSpeed, newSpeed);
            newSpeed -= Time.deltaTime;
            yield return null;
        }
        gameObject.SetActive(false);
    }
}
