// Stand-in for the Standard Assets image effects, the AsciiImageEffect asset and the MKGlowSystem asset: camera effects hold their settings and draw nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public enum AAMode
    {
        DLAA, FXAA1PresetA, FXAA1PresetB, FXAA2, FXAA3Console, NFAA, SSAA
    }

    public class PostEffectsBase : MonoBehaviour
    {
    }

    public class ImageEffectBase : MonoBehaviour
    {
    }

    public class NoiseAndGrain : PostEffectsBase
    {
        public float intensityMultiplier = 1f;
    }

    public class Antialiasing : PostEffectsBase
    {
        public AAMode mode;
    }

    public class ContrastEnhance : PostEffectsBase
    {
    }

    public class MotionBlur : ImageEffectBase
    {
    }

    public class ColorCorrectionCurves : PostEffectsBase
    {
    }

    public class BloomOptimized : PostEffectsBase
    {
        public static BloomOptimized current;

        void Awake()
        {
            current = this;
        }

        // The flash of light on screen: there is no picture, so nothing is drawn.
        public void BloomShot()
        {
        }
    }
}

namespace AsciiImageEffect
{
    public class Ascii : MonoBehaviour
    {
        public float amount;
    }
}

namespace MKGlowSystem
{
    // The code only names the namespace in a using directive.
    internal class MKGlowPlaceholder
    {
    }
}
