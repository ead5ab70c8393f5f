/*
 * Shows the inspector-set title and infoTip in the shared small tooltip, placed at this object,
 * and hides the tooltip when the pointer leaves.
 */
using UnityEngine;

public class LootResourceToolTip : MonoBehaviour 
{
    public string title;
    public string infoTip;


    public void MouseOverDescriptions()
    {
        OutofLevelCanvas.current.smallTooltip.SetResourceTip(title, infoTip, transform);
    }

    public void MouseOverCancel()
    {
        OutofLevelCanvas.current.smallTooltip.gameObject.SetActive(false);
    }
}
