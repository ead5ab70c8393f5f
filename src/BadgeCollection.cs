/*
 * Builds a badge gallery panel and fades it in and out. Awake creates one slot under badgeArea for
 * each of the 508 badge indices the player holds at least once, labelling it with the count.
 * DisplayBadge shows the panel and fades its canvas group in; after that, a left click starts the
 * fade-out, which deactivates the panel.
 */
using UnityEngine;
using System.Collections;

public class BadgeCollection : MonoBehaviour
{
    public GameObject badgeSlot;
    public Transform badgeArea;
    CanvasGroup canvasGroup;
    bool fadedIn;

    void Awake()
    {
        canvasGroup = GetComponent<CanvasGroup>();
        // Each index maps directly onto the Badge enum through the cast below.
        for (int i = 0; i < 508; i++)
        {
            if (SPDatabase.current.playerBadges[i] > 0)
            {
                BadgeSlot slot = (UnityEngine.Object.Instantiate(badgeSlot) as GameObject).GetComponent<BadgeSlot>();
                slot.transform.SetParent(badgeArea);
                slot.BadgeSetUp((Badge)i);
                slot.badgeCount.text = SPDatabase.current.playerBadges[i].ToString();
            }
        }
    }
    public void DisplayBadge()
    {
        gameObject.SetActive(true);
        StartCoroutine(FadeIn());
    }
    IEnumerator FadeOut()
    {
        while (canvasGroup.alpha > 1f)
        {
            canvasGroup.alpha -= Time.deltaTime;
            yield return null;
        }
        gameObject.SetActive(false);
    }
    IEnumerator FadeIn()
    {
        while (canvasGroup.alpha < 1f)
        {
            canvasGroup.alpha += Time.deltaTime;
            yield return null;
        }
        // Update reacts to clicks only after the fade-in has reached full alpha.
        fadedIn = true;
    }
    void Update()
    {
        if(fadedIn)
        {
            if (TeamUtility.IO.InputManager.GetMouseButtonDown(0) || TeamUtility.IO.InputManager.GetMouseButtonDown(0))
                StartCoroutine(FadeOut());
        }
    }
}
