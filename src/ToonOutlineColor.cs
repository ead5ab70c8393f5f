/*
 * Sets the renderer's _OutlineColor to the root Player's team colour on every enable.
 */
using UnityEngine;

public class ToonOutlineColor : MonoBehaviour
{
    Renderer render;

    void Awake()
    {
        render = GetComponent<Renderer>();
    }

    void OnEnable()
    {
        render.material.SetColor("_OutlineColor", transform.root.GetComponent<Player>().teamColor);
    }
}
