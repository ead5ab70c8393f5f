/*
 * Shows a team-colored number on a pin above a WorldObject. SetFX binds the target and drops the
 * text into place, and SetText changes the label. Update follows the target every frame. Once the
 * target is gone, dead or reused, Update calls EndText, which starts the BackUp exit.
 */
using System.Collections;
using UnityEngine;

public class PinText : MonoBehaviour
{

    public TextMesh text;
    public LineRenderer pin;
    public float height = 20f;
    public float dropSpeed = 20f;

    private Vector3 textOrigin;
    private WorldObject target;
    /// <summary>
    /// Snapshot of the target's reUseCounter taken in SetFX. A later change means the pooled object
    /// now stands for something else.
    /// </summary>
    private int targetReuseCounter;
    private Transform self;
    private bool fadingOut;

    void Awake()
    {
        textOrigin = text.transform.localPosition;
        self = transform;
    }

    void Update()
    {
        // Checked every frame, so the pin ends as soon as the target stops qualifying.
        if (TargetCheck())
        {
            self.localPosition = target.self.localPosition;
        }
        else
        {
            EndText();
        }
    }

    public void SetFX(WorldObject follow)
    {
        target = follow;
        fadingOut = false;
        targetReuseCounter = follow.reUseCounter;
        gameObject.SetActive(true);

        text.color = follow.player.teamColor;
        pin.SetColors(follow.player.teamColor, follow.player.teamColor);

        StartCoroutine(DropDown());
    }

    public void SetText(string number)
    {
        text.text = number;
    }

    public void EndText()
    {
        // fadingOut stops the repeated EndText calls from Update from starting BackUp more than
        // once. The active check matters because a coroutine cannot start on an inactive object.
        if (!fadingOut && gameObject.activeInHierarchy)
        {
            StartCoroutine(BackUp());
            fadingOut = true;
        }
    }

    IEnumerator DropDown()
    {
        // The text starts height units up and falls at dropSpeed per second, so 20 and 20 give
        // about a one-second drop. The pin's far end stays two units below the text.
        text.transform.localPosition = textOrigin + height * Vector3.up;
        pin.SetPosition(1, text.transform.localPosition - Vector3.up * 2);
        while (text.transform.localPosition.y > textOrigin.y)
        {
            text.transform.localPosition -= Vector3.up * Time.deltaTime * dropSpeed;
            pin.SetPosition(1, text.transform.localPosition - Vector3.up * 2);
            yield return null;
        }
        // Snaps to the rest height, since the last frame's step can overshoot it.
        text.transform.localPosition = textOrigin;
    }

    /// <summary>
    /// Raises text and pin at dropSpeed per second while the text is above textOrigin.y + height,
    /// then deactivates the object.
    /// </summary>
    IEnumerator BackUp()
    {
        while (text.transform.localPosition.y > textOrigin.y + height)
        {
            text.transform.localPosition += Vector3.up * Time.deltaTime * dropSpeed;
            pin.transform.localPosition += Vector3.up * Time.deltaTime * dropSpeed;
            yield return null;
        }
        gameObject.SetActive(false);
    }

    private bool TargetCheck()
    {
        // The Unity null check also fails for a destroyed target.
        if (target && target.reUseCounter == targetReuseCounter && !target.dead)
        {
            return true;
        }
        return false;
    }

}
