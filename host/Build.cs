/*
 * Builds scene objects in code rather than loading them. Obj makes a GameObject, optionally
 * parented and inactive. Add attaches a component and runs an optional setup callback on it. Ui
 * makes sure a RectTransform exists before adding the wanted component, and Label, Button and Many
 * build on these. Sprite, Clip and Material return blank assets.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the editor held for the builders: GameObjects made in code, and blank art and sound.
/// </summary>
public static class Build
{
    public static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        // Passing false keeps the new object's local values, so it sits at its parent's origin
        // instead of keeping a world position.
        if (parent != null)
            go.transform.SetParent(parent, false);
        if (!active)
            go.SetActive(false);
        return go;
    }

    public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
    {
        T c = go.AddComponent<T>();
        if (set != null)
            set(c);
        return c;
    }

    /// <summary>A UI object: a RectTransform and, where asked, a component on it.</summary>
    public static T Ui<T>(string name, Transform parent, bool active = true) where T : Component
    {
        var go = Obj(name, parent, active);
        if (go.GetComponent<RectTransform>() == null)
            go.AddComponent<RectTransform>();
        // Asking for RectTransform returns the one already ensured above instead of adding a
        // second.
        return typeof(T) == typeof(RectTransform) ? go.GetComponent<T>() : go.AddComponent<T>();
    }

    public static Text Label(string name, Transform parent, bool active = true)
    {
        return Ui<Text>(name, parent, active);
    }

    public static Button Button(string name, Transform parent, Action onClick, bool active = true)
    {
        var b = Ui<Button>(name, parent, active);
        Ui<Image>(name + " Image", b.transform);
        // The lambda adapts the plain Action to the UnityEvent listener.
        b.onClick.AddListener(() => onClick());
        return b;
    }

    public static Sprite Sprite() { return new Sprite(); }
    public static AudioClip Clip() { return new AudioClip(); }
    public static Material Material() { return new Material(); }

    public static T[] Many<T>(int n, Func<int, T> make)
    {
        var a = new T[n];
        for (int i = 0; i < n; i++)
            a[i] = make(i);
        return a;
    }
}
