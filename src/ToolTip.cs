/*
 * Five Text fields that InventSlot fills with an item's details on hover.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToolTip : MonoBehaviour {

    public Text posiT, negaT, itName, title, stats;
}
