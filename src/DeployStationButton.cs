/*
 * Button that deploys a station through Human and animates its elements in and out with
 * SimpleAnimations' ElementAct. FadeIn activates the object and runs the elements in order, or
 * restarts the fade-in if a fade-out is under way. FadeOut runs the elements in reverse and
 * deactivates the object at the end. The fadingOut flag keeps repeated FadeOut calls from
 * restarting a fade already in progress.
 */
using UnityEngine;
using System.Collections;

public class DeployStationButton : SimpleAnimations
{
    bool fadingOut;
    public void Clicked()
    {
        Human.current.AddStation();
        MouseOverCancel();
    }
    public void FadeIn()
    {
        if (!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
            fadingOut = false;
            StartCoroutine(AnimateFadeIn());
        }
        else
        {
            if (fadingOut)
            {
                // Stopping all coroutines also ends the running ElementAct, so the fade-in starts
                // again from the first element.
                StopAllCoroutines();
                StartCoroutine(AnimateFadeIn());
                fadingOut = false;
            }
        }
    }
    IEnumerator AnimateFadeIn()
    {
        for (int i = 0; i < elements.Length; i++)
            yield return StartCoroutine(ElementAct(elements[i], true));
    }
    public void FadeOut()
    {
        if (gameObject.activeInHierarchy && !fadingOut)
        {
            StopAllCoroutines();
            StartCoroutine(AnimateFadeOut());
        }
    }
    IEnumerator AnimateFadeOut()
    {
        fadingOut = true;
        // Walking backwards undoes the elements in the opposite order to the fade-in.
        for (int i = elements.Length - 1; i >= 0; i--)
            yield return StartCoroutine(ElementAct(elements[i], false));
        fadingOut = false;
        gameObject.SetActive(false);
    }
    public void MouseOverDescriptions()
    {
        ReferenceKeeper.current.objPanel.SetMenu("Command Relay", "Deploy a tactical Command Relay\nPermanent Health+\nHP Regeneration Aura\nPermanent damage+\nRecall Charges +\n<color=red>Tension+ </color>");

    }
    public void MouseOverCancel()
    {
    }
}
