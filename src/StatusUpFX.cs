/*
 * Plays a status-up effect. SetFx positions and activates it, then runs a rising particle and a
 * text reveal in parallel. CountChange advances revealCount and shrinks maxLength on a timer.
 * Meanwhile TextChange redraws each line every frame as its revealed prefix plus random hex
 * characters. Once maxLength reaches zero, TextChange shows the plain lines, waits, and fades out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StatusUpFX : MonoBehaviour
{

    public float height = 10f;
    public float speed = 10f;
    public float revealFinish = 3;
    public float revealStart = 0.5f;

    public ParticleSystem particle00;
    public ParticleSystem particle01;
    public TextMesh textmesh;

    private List<string> strings;
    private float charInterval;
    private int revealCount;
    private int maxLength;
    private Vector3 part01Origin;
    private Transform self;
    private int targetReuseCounter;

    void Awake()
    {
        part01Origin = particle01.transform.localPosition;
        self = transform;
    }

    public void SetFx(List<string> lines, Vector3 posi)
    {
        gameObject.SetActive(true);
        self.localPosition = posi;
        strings = lines;
        // Reset because ParticleMoveUp leaves particle01 at height.
        particle01.transform.localPosition = part01Origin;
        particle00.Play();
        revealCount = 0;
        // maxLength is recomputed in TextChange and then consumed as the reveal countdown.
        maxLength = 0;
        StartCoroutine(ParticleMoveUp());
        StartCoroutine(TextChange());
    }

    IEnumerator ParticleMoveUp()
    {
        particle01.Play();
        while (particle01.transform.localPosition.y < height)
        {
            particle01.transform.localPosition += speed * Time.deltaTime * Vector3.up;
            yield return null;
        }
    }

    IEnumerator TextChange()
    {
        foreach (string o in strings)
        {
            if (o.Length > maxLength)
            {
                maxLength = o.Length;
            }
        }
        // Spreads the reveal over about three seconds: a longest line of 12 characters gives 0.25
        // seconds per character.
        charInterval = 3f / maxLength;
        StartCoroutine(CountChange());
        StartCoroutine(TextMeshFadeIn());
        while (maxLength > 0)
        {
            string s = string.Empty;
            foreach (string k in strings)
            {
                // Once revealCount passes a line's length the whole line is used, since Substring
                // would throw beyond it.
                if (revealCount > k.Length)
                {
                    // The GUID's "n" form has 32 hex digits, hence the cap. The noise shortens as
                    // CountChange lowers maxLength.
                    s += (k + System.Guid.NewGuid().ToString("n").Substring(0, Mathf.Min(maxLength, 32)) + "\n\n");
                }
                else
                {
                    s += (k.Substring(0, revealCount) + System.Guid.NewGuid().ToString("n").Substring(0, Mathf.Min(maxLength, 32)) + "\n\n");
                }
            }
            textmesh.text = s;
            yield return null;
        }
        string end = string.Empty;
        foreach (string k in strings)
        {
            end += (k + "\n\n");
        }
        textmesh.text = end;
        yield return GameObjectList.current.five;
        StartCoroutine(FadeOut());
    }

    IEnumerator CountChange()
    {
        // Holds the first character back by revealStart seconds.
        yield return new WaitForSeconds(revealStart);
        while (maxLength > 0)
        {
            revealCount ++;
            maxLength--;
            yield return new WaitForSeconds(charInterval);
        }
    }

    IEnumerator TextMeshFadeIn()
    {
        // Subtracting Color.black lowers only alpha, by 1, so opaque text turns transparent. Alpha
        // then rises by frame time, giving about a one-second fade-in.
        textmesh.color -= Color.black;
        while (textmesh.color.a < 1)
        {
            textmesh.color += Color.black * Time.deltaTime;
            yield return null;
        }
    }

    IEnumerator FadeOut()
    {
        while(textmesh.color.a > 0)
        {
            // From opaque this takes about a second, after which the object deactivates.
            textmesh.color -= Color.black * Time.deltaTime;
            yield return null;
        }
        gameObject.SetActive(false);
    }

}
