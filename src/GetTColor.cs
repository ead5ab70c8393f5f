/*
 * Tints the renderer's material with the root Player's team colour on each enable, plus its
 * emission colour when lit.
 */
using UnityEngine;

public class GetTColor : MonoBehaviour
{
    public bool lit;
    Renderer thisRenderer;
    Color thisColor;

    void OnEnable()
    {
        thisRenderer = GetComponent<Renderer>();
        thisColor = transform.root.GetComponent<Player>().teamColor;
        thisRenderer.material.color = thisColor;

        if (lit)
            thisRenderer.material.SetColor("_EmissionColor", thisColor);
    }

}
