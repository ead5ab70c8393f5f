/*
 * Loads the saved voice volume into the slider on enable, and writes changes back to settings and
 * to the dialogue audio source when one exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class VoiceSlider : MonoBehaviour
{
    private void OnEnable()
    {
        GetComponent<Slider>().value = SPDatabase.current.playerSetting.VoiceV;
    }

    public void ChangeVoiceVolumn(float volum)
    {
        SPDatabase.current.playerSetting.VoiceV = volum;

        if(DialogueSystem.current)
        {
            DialogueSystem.current.dialogueSound.volume = volum;
        }
    }
}
