/*
 * Draws a software cursor as a UI Image. Each frame the Image follows the input manager's mouse
 * position, and a time value is fed to the current cursor material. Other code switches state and
 * size through the static current reference. If the animated cursor setting is off, Start shows
 * the system cursor and disables this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UICursor : MonoBehaviour
{

    public static UICursor current;
    public Material[] cursorMats;
    private Image selfImage;
    private RectTransform self;
    private bool locScale;
    private CursorTypes currentState;
    private int extTime;

    void Awake()
    {
        current = this;
        selfImage = GetComponent<Image>();
        self = GetComponent<RectTransform>();
        extTime = Shader.PropertyToID("_ExternalTime");
    }

    void Start()
    {
        if(!SPDatabase.current.playerSetting.animatedCursor)
        {
            Cursor.visible = true;
            gameObject.SetActive(false);
        }

        SetCursorSize(SPDatabase.current.playerSetting.cursorSize);
    }

    void Update()
    {
        self.anchoredPosition = TeamUtility.IO.InputManager.mousePosition;
        // The modulo keeps the time passed to the shader below 1000.
        selfImage.material.SetFloat(extTime, Time.realtimeSinceStartup % 1000);
    }

    public void SetCursorState(CursorTypes state)
    {
        if (currentState != state)
        {
            // cursorMats is indexed by the enum value, so its order must follow CursorTypes.
            selfImage.material = cursorMats[(int)state];
            currentState = state;
        }
    }

    public void SetCursorSize(float size)
    {
        self.sizeDelta = new Vector2(size, size);
    }

}
