/*
 * Opens the paused full tactical map from the minimap and supplies its hover text. PauseGame sets
 * Time.timeScale to 0 and swaps the main camera and play field screen for the full map cameras. It
 * also enables the graphic raycasters on player structures, so their UI receives pointer events in
 * the map view.
 */
using UnityEngine;

public class MinimapButton : MonoBehaviour
{
    public void PauseGame()
    {
        // Turn cursor state off
        UICursor.current.SetCursorState(CursorTypes.Default);
        AbilityButton.choosingTarget = false;
        // Activate 
        ReferenceKeeper.current.fullMap.gameObject.SetActive(true);
        FullmapCam.current.gameObject.SetActive(true);
        CamRootRotate.current.gameObject.SetActive(true);
        Time.timeScale = 0;
        GameManager.paused = true;

        foreach (Building item in RTS.AIDetection.buildings)
        {
            item.graphicRaycaster.enabled = true;
        }
        DefBase.current.graphicRaycaster.enabled = true;
        foreach (PlayerStation item in Human.current.stations)
        {
            item.graphicRaycaster.enabled = true;
        }
        ForwardBase.current.graphicRaycaster.enabled = true;

        // Both the kills line and the exp bonus line show AI.current.deathCount.
        ReferenceKeeper.current.objPanel.SetMenu("Objectives:", DialogueSystem.current.objText + "\nKills:" + AI.current.deathCount + "\nExp bonus:" + AI.current.deathCount);

        PlayFieldScreen.current.gameObject.SetActive(false);

        MainCam.current.gameObject.SetActive(false);
        ReferenceKeeper.current.UIFade();
        ReferenceKeeper.current.selectFrame.Clear();

    }
    public void MouseOverDescriptions()
    {
        ReferenceKeeper.current.objPanel.SetMenu("Tactical Overview", "Pause time and Enter Full Tactical Display");
    }
    public void MouseOverCancel()
    {
    }
}
