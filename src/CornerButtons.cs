/*
 * Shows every button in the group, then hides the one passed in, so that button ends up hidden.
 */
using UnityEngine;

public class CornerButtons : MonoBehaviour
{
    public GameObject[] buttons;
    public void ButtonSetUp(GameObject toDisable)
    {
        foreach(GameObject element in buttons)
            element.SetActive(true);
        toDisable.SetActive(false);
    }
}
