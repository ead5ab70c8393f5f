/*
 * Loads the saved cursor size into a slider on Start, then saves each new size and applies it to
 * UICursor.
 */
using UnityEngine;

public class CursorSizeSlider : MonoBehaviour
{
    void Start()
    {
        GetComponent<UnityEngine.UI.Slider>().value = SPDatabase.current.playerSetting.cursorSize;
    }
    public void SetCursorSize(float size)
    {
        SPDatabase.current.playerSetting.cursorSize = size;
        UICursor.current.SetCursorSize(size);
    }
}
