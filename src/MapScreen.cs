/*
 * Slides a UI panel in from the right edge as soon as it wakes and makes it interactable once it
 * arrives. It is the mirror of the left-side slide used for the inventory panel.
 */
using UnityEngine;
using System.Collections;
using TeamUtility.IO;

public class MapScreen : MonoBehaviour
{
    public static MapScreen current;
    RectTransform self;
    float speed = 1500;

    void Awake()
    {
        current = this;
        self = GetComponent<RectTransform>();
        StartCoroutine(MoveIn());
    }

    private IEnumerator MoveIn()
    {
        // Starts one screen width to the right and moves left at 1500 units per second until x
        // reaches 0, possibly passing it slightly.
        self.anchoredPosition = new Vector2(Screen.width, 0);
        while (self.anchoredPosition.x > 0)
        {
            self.localPosition += Vector3.left * speed * Time.deltaTime;
            yield return null;
        }
        // The panel is non-interactive during the slide and accepts input only after it lands.
        GetComponent<CanvasGroup>().interactable = true;
    }
}
