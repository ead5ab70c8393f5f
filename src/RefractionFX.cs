/*
 * Registers itself in LevelInfoHolder.refractionFXs on Start, then shows or hides itself by the
 * player's refraction setting.
 */
using UnityEngine;

public class RefractionFX : MonoBehaviour
{

    void Start()
    {
        LevelInfoHolder.refractionFXs.Add(this);
        SetState(SPDatabase.current.playerSetting.refractionEffect);
    }

    public void SetState(bool onOff)
    {
        gameObject.SetActive(onOff);
    }

}
