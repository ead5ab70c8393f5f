/*
 * Syncs a slider with the saved music volume, applying changes live to Music's background source
 * when present.
 */
using UnityEngine;

public class BGMSlider : MonoBehaviour
{
    void OnEnable()
    {
        GetComponent<UnityEngine.UI.Slider>().value = SPDatabase.current.playerSetting.musicV;
    }
    public void ChangeBGMVolumn(float volum)
    {
        SPDatabase.current.playerSetting.musicV = volum;
        if (Music.current)
            Music.current.bGM.volume = volum;
    }
}
