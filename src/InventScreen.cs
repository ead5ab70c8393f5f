/*
 * Slides a UI panel in from the left edge of the screen and makes it interactable once it arrives.
 * The slide is skipped by hiding the panel for players who are below level 2, not unlocked, and
 * not yet at Location.Sicarius in the campaign.
 */
using UnityEngine;
using System.Collections;
using TeamUtility.IO;


public class InventScreen : MonoBehaviour
{
    public static InventScreen current;
    private RectTransform self;
    float speed = 1500;

    void Awake()
    {
        current = this;
        self = GetComponent<RectTransform>();
    }

    private void Start()
    {
        if (SPDatabase.current.playerLevel < 2 && !SPDatabase.current.unlocked && SPDatabase.current.campainProgress < Location.Sicarius)
        {
            gameObject.SetActive(false);
            return;
        }
        StartCoroutine(MoveIn());

    }

    private IEnumerator MoveIn()
    {
        // Starts one screen width to the left. Subtracting Vector3.left moves the panel right at
        // 1500 units per second until x reaches 0, possibly overshooting slightly.
        self.anchoredPosition = new Vector2(-Screen.width, 0);
        while (self.anchoredPosition.x < 0)
        {
            self.localPosition -= Vector3.left * speed * Time.deltaTime;
            yield return null;
        }
        GetComponent<CanvasGroup>().interactable = true;
    }
}
