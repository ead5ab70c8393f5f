/*
 * Shows the saved camera shake strength on a slider and stores the slider's changes back.
 */
using UnityEngine;

public class CamShakeSlider : MonoBehaviour
{
    void OnEnable()
    {
        GetComponent<UnityEngine.UI.Slider>().value = SPDatabase.current.playerSetting.camShakeMag;
    }
    public void ChangeCamShake(float mag)
    {
        SPDatabase.current.playerSetting.camShakeMag = mag;
    }
}
