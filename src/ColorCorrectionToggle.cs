/*
 * Mirrors the saved colour correction setting on a toggle and applies changes to the main camera's
 * effect when a main camera exists.
 */
using UnityEngine;

public class ColorCorrectionToggle : MonoBehaviour
{
    void Awake()
    {
        GetComponent<UnityEngine.UI.Toggle>().isOn = SPDatabase.current.playerSetting.colorCorrection;
    }
    public void Setter(bool set)
    {
        SPDatabase.current.playerSetting.colorCorrection = set;
        if (MainCam.current)
            MainCam.current.colorCorrection.enabled = set;
    }
}
