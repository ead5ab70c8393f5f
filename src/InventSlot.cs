/*
 * One cell of the out-of-level inventory or equipment grid, holding a single BaseItem. Hovering
 * plays a sound and fills the shared tooltip with the item's perks, cost and interventions, and
 * RenewImage paints the icon and a tier color. Selection takes two clicks: the first swaps in a
 * confirm image and, for inventory cells, opens the select panel; the second equips or unequips
 * the item and then calls ItemDatabase.FullRelink. Equip and Unequip write into SPDatabase's
 * deploy, ability, weapon and armor arrays, steered by rotating slot cursors kept on ItemDatabase.
 */
using UnityEngine;
using UnityEngine.UI;

public class InventSlot : MonoBehaviour {

    public int slotIndex = 0;
    /// <summary>
    /// True for cells that show equipped items; a confirmed click on such a cell always unequips,
    /// and the first click does not open the select panel.
    /// </summary>
    public bool equipSlot = false;

    /// <summary>
    /// Looked up again on every hover from the shared tooltip object rather than cached in Awake.
    /// </summary>
    ToolTip toolTipScript;

    /// <summary>
    /// Its item flag marks whether the cell really holds something; when it is false, hover, click
    /// and RenewImage leave the display alone.
    /// </summary>
    public BaseItem thisItem;

    /// <summary>
    /// Source of type icons, the confirm image and the equipped-item arrays.
    /// </summary>
    SPDatabase iconbase;

    /// <summary>
    /// Set by the first click on a filled cell; the next click acts on it and CancelSelect clears
    /// it.
    /// </summary>
    bool confirming = false;

    public Image itemIc;
    /// <summary>
    /// Replaced in Awake by this object's own Image, which RenewImage tints by tier.
    /// </summary>
    public Image itemBackground;

    void Awake()
    {
        // Read only once, so SPDatabase.current must already be assigned when this cell wakes.
        iconbase = SPDatabase.current;
        itemBackground = GetComponent<Image>();
    }


    public void ActivateTooltip()
    {
        OutofLevelCanvas.current.mouseRelated.clip = OutofLevelCanvas.current.mouseOver;
        OutofLevelCanvas.current.mouseRelated.Play();

        toolTipScript = OutofLevelCanvas.current.toolTip.GetComponent<ToolTip>();

        // The inventFront flag keeps the inventory screen from being moved to the top again on
        // every hover.
        if (!OutofLevelCanvas.current.inventFront)
        {
            OutofLevelCanvas.current.inventScreen.transform.SetAsLastSibling();
            OutofLevelCanvas.current.inventFront = true;
        }

        if (thisItem.item)
        {
            OutofLevelCanvas.current.toolTip.SetActive(true);

            // Both perk texts are built with +=, so they are cleared first to drop the previous
            // item's lines.
            toolTipScript.posiT.text = string.Empty;
            toolTipScript.negaT.text = string.Empty;

            if (thisItem.posiSlots.Count > 0)
            {
                // Walks the list from last to first, so perks appear in reverse order; slots [A,
                // B] show B first, then A, each followed by a blank line.
                for (int i = thisItem.posiSlots.Count - 1; i >= 0; i--)
                {
                    toolTipScript.posiT.text += thisItem.posiSlots[i].perkName + thisItem.posiSlots[i].PerkDescription() + "\n\n";
                }
            }
            else
            {
                // An empty perk list shows "None" instead of an empty box.
                toolTipScript.posiT.text = "None";
            }

            if (thisItem.negaSlots.Count > 0)
            {
                for (int i = thisItem.negaSlots.Count - 1; i >= 0; i--)
                {
                    toolTipScript.negaT.text += thisItem.negaSlots[i].perkName + thisItem.negaSlots[i].PerkDescription() + "\n\n";
                }
            }
            else
            {
                toolTipScript.negaT.text = "None";
            }
            toolTipScript.title.text = thisItem.itemName;
            toolTipScript.itName.text = thisItem.itemDescription;

            // The cost label depends on tags, and F1 keeps one decimal, so cost 2.5 reads "Power
            // Cost: 2.5". If an item carries tags from both groups, the later Hull/Weapon branch
            // overwrites the text.
            if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Deployment) || System.Array.Exists(thisItem.tags, x => x == GeneralTags.Ability))
            {
                toolTipScript.stats.text = "Power Cost: " + thisItem.cost.ToString("F1");
            }

            if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Hull) || System.Array.Exists(thisItem.tags, x => x == GeneralTags.Weapon))
            {
                toolTipScript.stats.text = "Power Reserved: " + thisItem.cost.ToString("F1");
            }

            // Appended after the cost line, so it appears below it.
            toolTipScript.stats.text += "\nInterventions: " + thisItem.intervenetionRemain;

            // The first tag matched in the order Deployment, Weapon, Hull, Ability picks the
            // indicator color; with none of these tags the previous sprite stays.
            if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Deployment))
            {
                OutofLevelCanvas.current.colorIndicator.sprite = OutofLevelCanvas.current.yellowIndicator;
            }
            else if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Weapon))
            {
                OutofLevelCanvas.current.colorIndicator.sprite = OutofLevelCanvas.current.redIndicator;
            }
            else if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Hull))
            {
                OutofLevelCanvas.current.colorIndicator.sprite = OutofLevelCanvas.current.greenIndicator;
            }
            else if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Ability))
            {
                OutofLevelCanvas.current.colorIndicator.sprite = OutofLevelCanvas.current.blueIndicator;
            }
        }


    }

    /// <summary>
    /// Takes the first iconList entry whose type matches the item. It colors the background for
    /// maxTier 3 (white), 5 (red) and 6 (blue); any other tier is logged and keeps the current
    /// color.
    /// </summary>
    public void RenewImage()
    {
        if (thisItem.item)
        {
            itemIc.sprite = iconbase.iconList.Find(x => x.type == thisItem.itemType).icon;

            switch (thisItem.maxTier)
            {
                case 3:
                    itemBackground.color = Color.white;
                    break;
                case 5:
                    itemBackground.color = Color.red;
                    break;
                case 6:
                    itemBackground.color = Color.blue;
                    break;
                default:
                    Debug.Log(thisItem.maxTier);
                    Debug.Log("Error:unknown tier");
                    break;
            }
        }
    }

    public void Clicked()
    {
        OutofLevelCanvas.current.mouseRelated.clip = OutofLevelCanvas.current.mouseClick;
        OutofLevelCanvas.current.mouseRelated.Play();

        // Every click clears the map flag and destroys any existing ClickClick object before the
        // item logic runs.
        OutofLevelCanvas.current.isMap = false;
        if (ClickClick.current)
        {
            Destroy(ClickClick.current.gameObject);
        }

        // First click on a filled cell: the icon turns into the confirm image until a second click
        // or CancelSelect.
        if (thisItem.item && !confirming)
        {
            itemIc.sprite = iconbase.confirmImage;
            confirming = true;

            if (!equipSlot)
            {
                OutofLevelCanvas.current.selectPanel.SetActive(true);
                // The panel's target is cleared and its buttons rechecked before it is moved onto
                // this cell and animated.
                SelectPanel.current.target = null;
                SelectPanel.current.CheckButtons();
                OutofLevelCanvas.current.selectPanel.transform.position = this.transform.position;
                SelectPanel.current.animator.Play("select Panel");
                // The select panel's actions apply to whatever item is stored here.
                OutofLevelCanvas.current.itemToModify = thisItem;
            }
        }
        else if (thisItem.item && confirming)
        {
            // An inventory item that is not yet equipped gets equipped. An equip cell, or an
            // inventory item already linked to equipment, gets unequipped and the tooltip is
            // hidden.
            if (!equipSlot && !thisItem.equipLinked)
            {
                Equip();
            }
            else
            {
                Unequip();
                OutofLevelCanvas.current.toolTip.SetActive(false);
            }
            confirming = false;
            // Called only after the equipment arrays have changed, so it sees the new state.
            ItemDatabase.current.FullRelink();

            OutofLevelCanvas.current.selectPanel.SetActive(false);
        }
    }

    /// <summary>
    /// The icon is restored only when a confirm was pending, but the tooltip is hidden every time.
    /// </summary>
    public void CancelSelect()
    {
        if (confirming)
        {
            confirming = false;
            RenewImage();
        }

        OutofLevelCanvas.current.toolTip.SetActive(false);
    }

    /// <summary>
    /// Each matching tag is handled on its own, so an item with several category tags is placed
    /// once per category. linkedEquip is a single field, so it keeps only the last index written.
    /// The success message is shown even when no tag matched.
    /// </summary>
    public void Equip()
    {
        if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Deployment))
        {
            // The previous occupant, if it holds an item, loses its link before it is overwritten,
            // so it no longer counts as equipped.
            if (iconbase.deploy[ItemDatabase.current.curDeploySlot].item)
            {
                iconbase.deploy[ItemDatabase.current.curDeploySlot].equipLinked = false;
            }

            iconbase.deploy[ItemDatabase.current.curDeploySlot] = thisItem;
            thisItem.equipLinked = true;
            thisItem.linkedEquip = ItemDatabase.current.curDeploySlot;

            // The cursor advances and wraps at deployLinks.Length. With three links and the cursor
            // at 2, this item lands in index 2 and the next one in index 0. iconbase.deploy must
            // be at least that long.
            ItemDatabase.current.curDeploySlot++;
            if (ItemDatabase.current.curDeploySlot >= ItemDatabase.current.deployLinks.Length)
            {
                ItemDatabase.current.curDeploySlot = 0;
            }
        }

        if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Ability))
        {
            if (iconbase.ability[ItemDatabase.current.curAbilitySlot].item)
            {
                iconbase.ability[ItemDatabase.current.curAbilitySlot].equipLinked = false;
            }

            iconbase.ability[ItemDatabase.current.curAbilitySlot] = thisItem;
            thisItem.equipLinked = true;
            thisItem.linkedEquip = ItemDatabase.current.curAbilitySlot;

            // Same rotation as deploy, wrapping at abilityLinks.Length.
            ItemDatabase.current.curAbilitySlot++;
            if (ItemDatabase.current.curAbilitySlot >= ItemDatabase.current.abilityLinks.Length)
            {
                ItemDatabase.current.curAbilitySlot = 0;
            }
        }

        if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Weapon))
        {
            if (iconbase.weapon[ItemDatabase.current.curWeaponSlot].item)
            {
                iconbase.weapon[ItemDatabase.current.curWeaponSlot].equipLinked = false;
            }

            iconbase.weapon[ItemDatabase.current.curWeaponSlot] = thisItem;
            thisItem.equipLinked = true;
            thisItem.linkedEquip = ItemDatabase.current.curWeaponSlot;

            // Same rotation, wrapping at weaponLinks.Length.
            ItemDatabase.current.curWeaponSlot++;
            if (ItemDatabase.current.curWeaponSlot >= ItemDatabase.current.weaponLinks.Length)
            {
                ItemDatabase.current.curWeaponSlot = 0;
            }
        }

        if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Hull))
        {
            if (iconbase.armor[ItemDatabase.current.curArmorSlot].item)
            {
                iconbase.armor[ItemDatabase.current.curArmorSlot].equipLinked = false;
            }

            iconbase.armor[ItemDatabase.current.curArmorSlot] = thisItem;
            thisItem.equipLinked = true;
            thisItem.linkedEquip = ItemDatabase.current.curArmorSlot;

            // Same rotation, wrapping at armorLinks.Length.
            ItemDatabase.current.curArmorSlot++;
            if (ItemDatabase.current.curArmorSlot >= ItemDatabase.current.armorLinks.Length)
            {
                ItemDatabase.current.curArmorSlot = 0;
            }

            // Only hull changes trigger the combined hull recompile, here and in Unequip.
            SPDatabase.current.HullCombinedCompile();
        }

        string message = "Successfully equiped";
        ErrorText.current.ShowError(message);
    }

    /// <summary>
    /// The linked index is filled with a fresh empty BaseItem, and the category cursor moves back
    /// to it so the next Equip fills the gap first.
    /// </summary>
    public void Unequip()
    {
        if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Deployment))
        {
            iconbase.deploy[thisItem.linkedEquip] = new BaseItem();
            ItemDatabase.current.curDeploySlot = thisItem.linkedEquip;
            thisItem.equipLinked = false;
        }

        if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Ability))
        {
            iconbase.ability[thisItem.linkedEquip] = new BaseItem();
            ItemDatabase.current.curAbilitySlot = thisItem.linkedEquip;
            thisItem.equipLinked = false;
        }

        if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Hull))
        {
            iconbase.armor[thisItem.linkedEquip] = new BaseItem();
            ItemDatabase.current.curArmorSlot = thisItem.linkedEquip;
            thisItem.equipLinked = false;

            // Run after the armor entry is cleared, so the recompile sees the empty slot.
            SPDatabase.current.HullCombinedCompile();
        }

        if (System.Array.Exists(thisItem.tags, x => x == GeneralTags.Weapon))
        {
            iconbase.weapon[thisItem.linkedEquip] = new BaseItem();
            ItemDatabase.current.curWeaponSlot = thisItem.linkedEquip;
            thisItem.equipLinked = false;
        }

        string message = "item unequiped";
        ErrorText.current.ShowError(message);
    }
}
