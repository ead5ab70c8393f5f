/*
 * Shows a status panel for one selected WorldObject: icon, faction, health and shield bars, effect
 * slots and a live camera view. ShowUnitInfo unhooks the previous unit and registers this panel as
 * the new unit's unitToolTip. ClearUnit unhooks the unit, plays the closing shift and clears the
 * selection frame. Disabling the panel ends the unit camera.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;


public class UnitStatusInfo : MenuModule
{

    public Image unitIcon;
    public Image unitHealth;
    public Image unitShield;
    public Image factionIcon;
    public Text statusText;
    public UnitCam unitcam;
    public StatusInfoSlot[] statusInfoSlots;
    public Color hpFull;
    public Color hpLow;

    private WorldObject linkedUnit;

    public void ShowUnitInfo(WorldObject unit)
    {
        gameObject.SetActive(true);
        StopAllCoroutines();

        if (linkedUnit)
        {
            linkedUnit.unitToolTip = null;
        }

        linkedUnit = unit;
        linkedUnit.unitToolTip = this;

        unitIcon.sprite = SPDatabase.current.iconList.Find(x => x.type == unit.unitType).icon;
        factionIcon.sprite = SPDatabase.current.FactionSpriteGray(linkedUnit.player.faction);
        UpdateHealth();
        statusText.text = string.Empty;
        UpdateStatus(unit.UpdateEffectInfo());

        unitcam.FilmUnit(unit);

        StartCoroutine(StartShift());
        StartCoroutine(RollContent());
    }

    public void ClearUnit()
    {
        if (linkedUnit)
        {
            linkedUnit.unitToolTip = null;
            linkedUnit = null;
        }

        StopAllCoroutines();
        StartCoroutine(EndShift());

        ReferenceKeeper.current.selectFrame.Clear();
    }

    public void SetStatusText(string status, Color textColor)
    {
        statusText.text = status;
        statusText.color = textColor;
    }

    public void UpdateHealth()
    {
        unitHealth.fillAmount = linkedUnit.percentHP;
        // Color.Lerp clamps its factor, so health at or below 33% shows hpLow and full health
        // shows hpFull; at 66% the factor is 0.495, about halfway.
        unitHealth.color = Color.Lerp(hpLow, hpFull, (linkedUnit.percentHP - 0.33f)*1.5f);
        unitShield.fillAmount = linkedUnit.percentES;
    }

    public void UpdateStatus(List<StatusInfo> infos)
    {
        for (int i = 0; i < statusInfoSlots.Length; i++)
        {
            // Slots beyond the number of infos are hidden; with an empty list every slot is
            // hidden.
            if (i < infos.Count)
            {
                statusInfoSlots[i].SetSlot(infos[i]);
                
            }
            else
            {
                statusInfoSlots[i].gameObject.SetActive(false);
            }
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        unitcam.EndFilming();
    }
}
