/*
 * Mirrors the scene-loading progress, from 0 to 1, in an image fill every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadCircleIndicator : MonoBehaviour {
    Image circle;
    void Awake()
    {
        circle = GetComponent<Image>();
    }

    void Update()
    {
        circle.fillAmount = SPDatabase.current.async.progress;
    }
}
