/*
 * Places a pattern effect on a WorldObject and cycles its material through red, green and blue.
 * SetFX positions and scales the object from the target, then PatternShiftR, PatternShiftG and
 * PatternShiftB each ramp t up toward their colour. Each then waits on GameObjectList's shared
 * yield instruction, ramps t back down and starts the next colour. The cycle continues while the
 * target stays active in the hierarchy and destroys this object once it is not. Writes go to
 * sharedMaterial, so every renderer using that material changes too.
 */
using UnityEngine;
using System.Collections;

public class BasePattern00 : MonoBehaviour
{
    WorldObject target;
    Renderer patternRenderer;
    /// <summary>
    /// Ramp value carried across the three phases: PatternShiftR resets it to 0, while G and B
    /// start from wherever the previous ramp-down left it, at or just below 0.
    /// </summary>
    float t;

    void Awake()
    {
        patternRenderer = GetComponent<Renderer>();
    }
    public void SetFX(WorldObject t, float size)
    {
        target = t;
        transform.position = t.self.position + Vector3.one * 0.11f;
        // The scale is twice size on every axis, so a size of 1.5 gives a scale of 3.
        transform.localScale = 2f * size * Vector3.one;
        gameObject.SetActive(true);
        StartCoroutine(PatternShiftR());
    }
    IEnumerator PatternShiftR()
    {
        t = 0f;
        while (t < 1f)
        {
            // Each frame lerps from the current colour rather than a fixed start, so the colour
            // closes on the target faster than t alone rises.
            patternRenderer.sharedMaterial.color = Color.Lerp(patternRenderer.sharedMaterial.color, Color.red, t);
            t += Time.deltaTime;
            yield return null;
        }
        yield return GameObjectList.current.five;
        while (t > 0f)
        {
            patternRenderer.sharedMaterial.color -= Color.Lerp(patternRenderer.sharedMaterial.color, Color.black, t);
            t -= Time.deltaTime;
            yield return null;
        }
        if (target.gameObject.activeInHierarchy)
            StartCoroutine(PatternShiftG());
        else
            Destroy(gameObject);
    }
    IEnumerator PatternShiftG()
    {
        while (t < 1f)
        {
            patternRenderer.sharedMaterial.color = Color.Lerp(patternRenderer.sharedMaterial.color, Color.green, t);
            t += Time.deltaTime;
            yield return null;
        }
        yield return GameObjectList.current.five;
        while (t > 0f)
        {
            patternRenderer.sharedMaterial.color -= Color.Lerp(patternRenderer.sharedMaterial.color, Color.black, t);
            t -= Time.deltaTime;
            yield return null;
        }
        
        if (target.gameObject.activeInHierarchy)
            StartCoroutine(PatternShiftB());
        else
            Destroy(gameObject);
    }
    IEnumerator PatternShiftB()
    {
        while (t < 1f)
        {
            patternRenderer.sharedMaterial.color = Color.Lerp(patternRenderer.sharedMaterial.color, Color.blue, t);
            t += Time.deltaTime;
            yield return null;
        }
        yield return GameObjectList.current.five;
        while (t > 0f)
        {
            patternRenderer.sharedMaterial.color -= Color.Lerp(patternRenderer.sharedMaterial.color, Color.black, t);
            t -= Time.deltaTime;
            yield return null;
        }
        if (target.gameObject.activeInHierarchy)
            StartCoroutine(PatternShiftR());
        else
            Destroy(gameObject);
    }
}
