/*
 * Animates a loot icon into place and routes hover events to the shared small tooltip.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LootItemSlot : MonoBehaviour
{
    public Image lootIcon;
    public AudioClip landSound;
    public float shrinkSpeed = 1f;
	public float uncoverSpeed = 1;

    /// <summary>
    /// A public coroutine for the caller to start. It shrinks the icon from double size by
    /// shrinkSpeed per second, about one second at the default, then snaps it to exactly 1 and
    /// plays the landing sound.
    /// </summary>
    public IEnumerator Unveil()
    {
        lootIcon.transform.localScale = Vector3.one * 2;
        while (lootIcon.transform.localScale.x > 1f)
        {
            lootIcon.transform.localScale -= Vector3.one * Time.deltaTime * shrinkSpeed;
            yield return null;
        }
        lootIcon.transform.localScale = Vector3.one;
        LootInfoPanel.current.audiosource.PlayOneShot(landSound);
    }

    public void MouseOverDescriptions()
    {
        OutofLevelCanvas.current.smallTooltip.SetLootTip(LootInfoPanel.current.generatedItem, transform);
    }

    public void MouseOverCancel()
    {
        OutofLevelCanvas.current.smallTooltip.gameObject.SetActive(false);
    }

}
