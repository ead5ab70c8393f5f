/*
 * Shows the saved bigDialodge setting on a toggle and passes changes to SettingMenu.
 */
using UnityEngine;

public class DialodgeSize : MonoBehaviour
{
    void Awake()
    {
        GetComponent<UnityEngine.UI.Toggle>().isOn = SPDatabase.current.playerSetting.bigDialodge;
    }
    public void Setter(bool set)
    {
        SettingMenu.current.SetDialodgeSize(set);
    }
}
