using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The settings menu as the hub and mission scenes held it: a list (options, close; in missions abort
/// and quit) that slides out for the panels (graphics, audio, gameplay) behind their tabs and back.
/// Each Toggle and Slider is wired to the handler its control script offers. A click on a toggle
/// flips it; a slider's track is clicked at five points (buttons "NAME VALUE"), as a mouse would.
/// Each control and button shows a Text of its own name (the toggle's mark, the slider's value).
/// In missions the menu opens from the tactical map, and the key hints (ShowKey) sit by the ability,
/// deployment and tactical map buttons.
/// </summary>
public static class SettingsMenu
{
    public static SettingMenu Build(Transform canvas, bool mission)
    {
        var background = Ui<Image>("SettingsBackground", canvas, false).gameObject;
        var menu = Ui<SettingMenu>("SettingMenu", canvas);
        menu.gameObject.AddComponent<AudioSource>();
        menu.menuGroup = Add<CanvasGroup>(menu.gameObject, g => g.interactable = false);
        menu.background = background;
        menu.mouseOverSound = Clip(); menu.menuSlideSound = Clip();
        menu.audioPanel = new SettingMenu.AudioPanel();
        menu.graphicPanel = new SettingMenu.GraphicPanel();

        // The list and the panels slide past each other: the panels wait off to the right.
        var list = Page("MenuList", menu.transform, true);
        var pages = Page("MenuPanels", menu.transform, false);
        pages.anchoredPosition = new Vector2(pages.sizeDelta.x, 0f);
        Slide("Options", list, list, pages);
        Slide("Back", pages, pages, list);
        Btn("CloseSettings", list, menu.EndMenu);
        if (mission)
        {
            On<AbortMission>("AbortMission", list, a => a.ToMainScreen);
            var quit = On<QuitToMenu>("QuitToMenu", list, q => q.Clicked);
            quit.icon = quit.GetComponentInChildren<Image>(); quit.iconSprite = Sprite();
        }

        var graphics = Ui<RectTransform>("GraphicsPanel", pages);
        var sound = Ui<RectTransform>("AudioPanel", pages, false);
        var play = Ui<RectTransform>("GameplayPanel", pages, false);
        var panels = Add<MenuPanelManager>(pages.gameObject, m => m.panels = new[] { graphics.gameObject, sound.gameObject, play.gameObject });
        Btn("GraphicsTab", pages, () => panels.SwitchPanel(0));
        Btn("AudioTab", pages, () => panels.SwitchPanel(1));
        Btn("GameplayTab", pages, () => panels.SwitchPanel(2));

        // The anti-aliasing group sets MainCam's effect unguarded, so only the missions' menu holds it.
        if (mission)
        {
            var aa = Ui<AASettingGroup>("AAGroup", graphics);
            aa.aaButtons = Choices("AA", aa.transform, new[] { "Off", "MSAA x2", "MSAA x4", "MSAA x8", "DLAA", "FXAA1 A", "FXAA1 B", "FXAA2", "FXAA3", "NFAA", "SSAA" }, aa.Clicked);
        }
        var texture = Ui<TextureQualityGroup>("TextureGroup", graphics);
        texture.textureButtons = Choices("Texture", texture.transform, new[] { "Full", "Half", "Quarter", "Eighth" }, texture.Clicked);
        Toggle("FogToggle", graphics, "Fog", go => Add<FogToggle>(go).Setter);
        Toggle("MotionBlurToggle", graphics, "Motion blur", go => Add<MotionBlurToggle>(go).Setter);
        Toggle("ColorCorrectionToggle", graphics, "Color correction", go => Add<ColorCorrectionToggle>(go).Setter);
        Toggle("ParticleFXToggle", graphics, "Particles", go => Add<ParticleFXToggle>(go).Setter);
        Toggle("ShieldEffectToggle", graphics, "Shield effects", go => Add<ShieldEffectToggle>(go).Setter);
        Toggle("EnviormentalFXToggle", graphics, "Environment effects", go => Add<EnviormentalFXToggle>(go).Setter);
        Toggle("RefractionToggle", graphics, "Refraction", go => Add<RefractionToggle>(go).Setter);
        Toggle("TreeGrassToggle", graphics, "Trees and grass", go => Add<TreeGrassToggle>(go).Setter);
        Toggle("GroundDetailToggle", graphics, "Ground detail", go => Add<GroundDetailToggle>(go).Setter);
        menu.graphicPanel.debriToggle = Toggle("DebrisToggle", graphics, "Physics debris", go => menu.ExplosionDebris);
        menu.graphicPanel.contrastToggle = Toggle("ContrastToggle", graphics, "Contrast", go => menu.SetContrast);
        menu.graphicPanel.camShakeSlider = Slider("CamShake", graphics, "Camera shake", 0f, 2f, go => Add<CamShakeSlider>(go).ChangeCamShake);

        menu.audioPanel.masterVolumeSlider = Slider("MasterVolume", sound, "Master volume", 0f, 1f, go => Add<MasterVolumeSlider>(go).ChangeMasterVolumn);
        menu.audioPanel.BGMSlider = Slider("BGM", sound, "Music", 0f, 1f, go => Add<BGMSlider>(go).ChangeBGMVolumn);
        menu.audioPanel.VoiceSlider = Slider("Voice", sound, "Voice", 0f, 1f, go => Add<VoiceSlider>(go).ChangeVoiceVolumn);
        Toggle("SoundToggle", sound, "Sound", go => Add<SoundToggle>(go).SoundT, true);
        Toggle("MusicToggle", sound, "Music on", go => Add<MusicToggle>(go).SoundT, true);

        Toggle("FPSToggle", play, "FPS counter", go => Add<FPSToggle>(go).Setter);
        Toggle("ShowLogToggle", play, "Show logs", go => Add<ShowLogToggle>(go).Setter);
        Toggle("AnimatedCursorToggle", play, "Animated cursor", go => Add<AnimatedCursorToggle>(go).Setter);
        Toggle("DialodgeSize", play, "Big dialogue", go => Add<DialodgeSize>(go).Setter);
        Slider("CursorSize", play, "Cursor size", 20f, 100f, go => Add<CursorSizeSlider>(go).SetCursorSize);
        Slider("MinimapSize", play, "Minimap size", 100f, 300f, go => Add<MimimapSize>(go).Setter);
        Slider("DisplaySize", play, "Display size", 8f, 16f, go => Add<DisplaySize>(go).Setter);

        if (mission)
            MissionParts(canvas.GetComponent<ReferenceKeeper>(), menu);
        else
            Btn("Settings", canvas, menu.StartMenu);
        return menu;
    }

    /// <summary>The tactical map's settings button, and a key hint by each casting button and the tactical map button.</summary>
    static void MissionParts(ReferenceKeeper rk, SettingMenu menu)
    {
        Btn("Settings", rk.fullMap.transform, menu.StartMenu);
        for (int i = 0; i < rk.abilities.Length; i++)
            Key(rk.abilities[i].transform, "Ability " + (i + 1));
        for (int i = 0; i < rk.deploymentButtons.Length; i++)
            Key(rk.deploymentButtons[i].transform, "Deployment " + (i + 1));
        Key(rk.minimapButton.transform, "Map");
    }

    static void Key(Transform button, string axis)
    {
        Add<ShowKey>(Label(button.name + " Key", button).gameObject, k => { k.m_inputConfigName = "Default"; k.m_axisConfigName = axis; k.positive = true; k.uI = true; });
    }

    /// <summary>A page that slides: its CanvasGroup is made interactable when it arrives.</summary>
    static RectTransform Page(string name, Transform parent, bool interactable)
    {
        var page = Ui<RectTransform>(name, parent);
        page.sizeDelta = new Vector2(400f, 500f);
        page.gameObject.AddComponent<CanvasGroup>().interactable = interactable;
        return page;
    }

    static void Slide(string name, Transform parent, RectTransform moveOut, RectTransform moveIn)
    {
        var back = On<MenuBackButton>(name, parent, b => b.StartMoving);
        back.moveOut = moveOut; back.moveIn = moveIn;
    }

    /// <summary>A button carrying the component T, its click wired to the handler T offers.</summary>
    static T On<T>(string name, Transform parent, Func<T, Action> handler) where T : Component
    {
        var b = Btn(name, parent, () => { });
        var c = b.gameObject.AddComponent<T>();
        b.onClick.AddListener(handler(c));
        return c;
    }

    /// <summary>A group's buttons "PREFIX i", each calling Clicked(i).</summary>
    static GameObject[] Choices(string prefix, Transform group, string[] names, Action<int> clicked)
    {
        return Many(names.Length, i =>
        {
            var b = Btn(prefix + " " + i, group, () => clicked(i));
            b.GetComponentInChildren<Text>().text = names[i];
            return b.gameObject;
        });
    }

    static Toggle Toggle(string name, Transform parent, string text, Func<GameObject, Action<bool>> handler, bool on = false)
    {
        var t = Ui<Toggle>(name, parent);
        t.isOn = on;
        var label = Label(name, t.transform);
        Action<bool> show = v => label.text = (v ? "[x] " : "[ ] ") + text;
        show(on);
        t.onValueChanged.AddListener(show);
        t.onValueChanged.AddListener(handler(t.gameObject));
        t.gameObject.AddComponent<Button>().onClick.AddListener(() => t.isOn = !t.isOn);
        return t;
    }

    static Slider Slider(string name, Transform parent, string text, float min, float max, Func<GameObject, Action<float>> handler)
    {
        var s = Ui<Slider>(name, parent);
        var label = Label(name, s.transform);
        Action<float> show = v => label.text = text + ": " + v.ToString("0.##", CultureInfo.InvariantCulture);
        show(s.value);
        s.onValueChanged.AddListener(show);
        s.onValueChanged.AddListener(handler(s.gameObject));
        for (int i = 0; i <= 4; i++)
        {
            float v = min + (max - min) * i / 4f;
            Btn(name + " " + v.ToString("0.##", CultureInfo.InvariantCulture), s.transform, () => s.value = v);
        }
        return s;
    }

    /// <summary>A button with a Text of its name.</summary>
    static Button Btn(string name, Transform parent, Action onClick)
    {
        var b = Button(name, parent, onClick);
        Label(name, b.transform).text = name;
        return b;
    }
}
