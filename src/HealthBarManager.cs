/*
 * Keeps a growing pool of health bar instances, reachable through the static current that Awake
 * sets. Start warms the pool up over several frames, and GetHealthBar hands out a free bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HealthBarManager : MonoBehaviour
{
    public static HealthBarManager current;
    public QuaterBar healthbar;
    private List<QuaterBar> healthBars = new List<QuaterBar>(40);
    void Awake()
    {
        current = this;
    }
    IEnumerator Start()
    {
        yield return null;
        // Creates one bar per frame, beginning a frame after Start, so all 40 take about 41
        // frames.
        for (int i = 0; i < 40; i++)
        {
            QuaterBar h02 = Instantiate(healthbar.gameObject).GetComponent<QuaterBar>();
            healthBars.Add(h02);
            yield return null;
        }
    }
    /// <summary>
    /// Returns the first bar whose taken flag is false, or creates one; taken is not set here, so
    /// the caller must mark it.
    /// </summary>
    public QuaterBar GetHealthBar()
    {
        foreach (QuaterBar item in healthBars)
        {
            if (!item.taken)
            {
                return item;
            }
        }
        QuaterBar h02 = Instantiate(healthbar.gameObject).GetComponent<QuaterBar>();
        healthBars.Add(h02);
        return h02;
    }
}
