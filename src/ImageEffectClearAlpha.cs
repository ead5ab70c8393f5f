/*
 * Passes every rendered frame through the clearA material, in edit mode as well as in play.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ImageEffectClearAlpha : MonoBehaviour
{
    public Material clearA;

    void OnRenderImage(RenderTexture source, RenderTexture destination)
    {
        Graphics.Blit(source, destination, clearA);
    }
}
