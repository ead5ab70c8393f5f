/*
 * Animates a circular ability button into view and offers grey-out helpers to subclasses. On the
 * first enable while MobileBase is active, StartAnim fades the two rings from full opacity to
 * their set colours and fills the outer bar. It then shows the inner bars and fades in the icon
 * and its background, with animating true while that chain runs. GreyingOut and ColorReturn switch
 * the rings between dimmed and normal colours and record the state in greyOut.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CastingButton : MonoBehaviour
{
    public Image outerRing;
    public Color outerColor;
    public Image outerBar;
    public Image innerRing;
    public Color innerColor;
    public Image innerBarMax;
    public Image innerBarCur;
    public Image icon;
    public Image iconBackground;

    protected bool animating;
    protected float innerReciprocal;
    /// <summary>
    /// Colour multiplication is per channel, so this keeps alpha and scales red, green and blue to
    /// 30 percent.
    /// </summary>
    protected Color greyOutMulti = new Color(0.3f, 0.3f, 0.3f, 1f);
    protected bool greyOut;
    protected int steps = 12;
    /// <summary>
    /// Set once the intro has started, so later enables skip it.
    /// </summary>
    bool animated;

    void OnEnable()
    {
        if(MobileBase.current.gameObject.activeInHierarchy && !animated)
        {
            StartCoroutine(StartAnim());
            animated = true;
        }
        // With 12 steps, each step is about 0.083.
        innerReciprocal = 1f / steps;
    }
    IEnumerator CircleExpand(Image circle, Color tColor)
    {
        circle.gameObject.SetActive(true);
        Color nColor = new Color(tColor.r, tColor.g, tColor.b, 1f);

        // Alpha moves at 2 per unscaled second, so going from 1 to a target alpha of 0.5 takes a
        // quarter second.
        while (!Mathf.Approximately(nColor.a, tColor.a))
        {
            nColor = new Color(tColor.r, tColor.g, tColor.b, Mathf.MoveTowards(nColor.a, tColor.a, Time.unscaledDeltaTime * 2f));
            circle.color = nColor;
            yield return null;
        }
    }
    IEnumerator ChargeUp(Image circle)
    {
        circle.gameObject.SetActive(true);
        circle.fillAmount = 0f;

        // fillAmount rises at 2 per second, so a full ring takes about half a second.
        while (circle.fillAmount < 1f)
        {
            circle.fillAmount += Time.unscaledDeltaTime * 2f;

            yield return null;
        }
    }
    IEnumerator StartAnim()
    {
        animating = true;
        yield return StartCoroutine(CircleExpand(outerRing, outerColor));
        yield return StartCoroutine(CircleExpand(innerRing, innerColor));
        yield return StartCoroutine(ChargeUp(outerBar));
        innerBarMax.gameObject.SetActive(true);
        innerBarCur.gameObject.SetActive(true);
        StartCoroutine(FadeIn(icon));
        StartCoroutine(FadeIn(iconBackground));
        animating = false;
    }
    IEnumerator FadeIn(Image circle)
    {
        circle.gameObject.SetActive(true);
        Color nColor = circle.color;
        nColor.a = 0f;

        // The icon and its background fade only to half opacity, which takes about half a second
        // from 0.
        while (nColor.a < 0.5f)
        {
            nColor.a += Time.unscaledDeltaTime;
            circle.color = nColor;
            yield return null;
        }
    }
    protected void GreyingOut()
    {
        greyOut = true;
        outerRing.color = outerColor * greyOutMulti;
        innerRing.color = innerColor * greyOutMulti;
    }
    protected void ColorReturn()
    {
        greyOut = false;
        outerRing.color = outerColor;
        innerRing.color = innerColor;
    }
}
