/*
 * Holds the data for one badge and the slot that shows it. BadgeSetUp finds the matching BadgeInfo
 * in SPDatabase's table and shows its icon. BadgeLanding shrinks the icon from double size to
 * normal and then plays the landing sound. The mouse-over methods show or hide the shared small
 * tooltip with that info.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class BadgeInfo
{
    public Badge badge;
    public Sprite badgeIcon;
    public RewardType rewards;
    public float rewardMag;
    public string title;
    public string description;
}
public class BadgeSlot : MonoBehaviour
{
    public Image badgeSprite;
    public Badge badge;
    public Text badgeCount;
    BadgeInfo info;
    string title;
    string description;
    public AudioClip landSound;
    public float shrinkSpeed = 1f;

    void Start()
    {
        transform.localScale = Vector3.one;
    }
    public void BadgeSetUp(Badge badgeType)
    {
        badge = badgeType;
        // Array.Find returns null when no entry matches, so the icon lookup below needs a matching
        // entry in badgeInfo.
        info = System.Array.Find<BadgeInfo>(SPDatabase.current.badgeInfo, element => element.badge == badgeType);

        badgeSprite.sprite = info.badgeIcon;
        gameObject.SetActive(true);
    }
    public IEnumerator BadgeLanding()
    {
        badgeSprite.transform.localScale = Vector3.one * 2f;
        // At shrinkSpeed 1, the scale drops from 2 to 1 in about a second; the assignment after
        // the loop snaps off any undershoot.
        while(badgeSprite.transform.localScale.x > 1f)
        {
            badgeSprite.transform.localScale -= Vector3.one * Time.deltaTime * shrinkSpeed;
            yield return null;
        }
        badgeSprite.transform.localScale = Vector3.one;
        LootInfoPanel.current.audiosource.PlayOneShot(landSound);
    }
    public void MouseOverDescriptions()
    {
        OutofLevelCanvas.current.smallTooltip.SetToolTip(info, transform);
    }
    public void MouseOverCancel()
    {
        OutofLevelCanvas.current.smallTooltip.gameObject.SetActive(false);
    }
}
