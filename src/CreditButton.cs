/*
 * Hides the credits button for players below level 7 unless unlocked is set. On click, it passes a
 * fixed credits text to MissionInfo for display.
 */
using UnityEngine;

public class CreditButton : MonoBehaviour
{
    void Awake()
    {
        if (SPDatabase.current.playerLevel < 7 && !SPDatabase.current.unlocked)
            gameObject.SetActive(false);
    }
    public void Clicked()
    {
        string s = "Music\nMarlo Vance - www.marlovance.example\nVertex Studio\n\n3D model \nT.Brenner\nManufactura K4\nDexsoft\n\n2D Art\nGameCube\nInane Game\n\nEverything else\nDana Holt";
        MissionInfo.current.ShowMissionInfo(s);
    }
}
