/*
 * Drives the main camera. Each frame it follows the player base at a fixed offset with smoothing,
 * applies mouse-wheel zoom, and keeps the view from drifting past the level edges. After the base
 * dies it orbits the base instead. Graphics options are read from the player settings once in
 * Awake. CamShake, SmallCamShake and CamEffect are called from elsewhere to start a short shake or
 * an ascii fade.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.ImageEffects;
using AsciiImageEffect;

public class MainCam : MonoBehaviour
{
    public static MainCam current;
    public Transform self;
    public Camera selfCam;
    public ContrastEnhance contrast;
    public Antialiasing antiA;
    public MotionBlur motionBlur;
    public ColorCorrectionCurves colorCorrection;
    public float smoothing = 1f;
    public float maxFOV = 65;
    public float minFOV = 45;
    /// <summary>
    /// Default height of 36 and 18 units behind the base; every follow target is the base position
    /// plus this offset.
    /// </summary>
    public Vector3 offset = new Vector3(0, 36f, -18f);
    private float curFOV;
    private Ascii ascii;
    public bool space;
    /// <summary>
    /// A negative value means no shake. A shake timer counts down toward it, and the normal
    /// smoothed follow resumes once it drops below 0.
    /// </summary>
    private float camShakeTime = -1f;
    public float camShakeMag = 3f;
    Vector3 targetCamPos;

    void Awake()
    {
        current = this;
        self = transform;
        selfCam = GetComponent<Camera>();
        contrast = GetComponent<ContrastEnhance>();
        antiA = GetComponent<Antialiasing>();
        motionBlur = GetComponent<MotionBlur>();
        colorCorrection = GetComponent<ColorCorrectionCurves>();
        // Runs after current is set, because SetGraphics writes through current.antiA.
        SetGraphics();
        curFOV = selfCam.fieldOfView;
        ascii = GetComponent<Ascii>();
    }

    void Start()
    {
        self.position = MobileBase.current.self.position + offset;
        // Snaps to the base first so the camera does not glide in from its scene position. The
        // ascii fade-out then clears the effect over 2 seconds.
        CamEffect(CamEffectTypes.Ascii_FadeOut, 2);
    }

    void Update()
    {
        // Scrolling up lowers the FOV, which zooms in. The result is clamped to 45 to 65 degrees
        // by default.
        curFOV -= TeamUtility.IO.InputManager.GetAxis("MouseScroll");
        curFOV = Mathf.Clamp(curFOV, minFOV, maxFOV);
        selfCam.fieldOfView = curFOV;

        if (MobileBase.current && !MobileBase.current.dead)
        {
            targetCamPos = MobileBase.current.self.position + offset;
            if (!space)
            {
                ComputeEdge();
            }

            if (camShakeTime < 0)
            {
                // Moves smoothing times deltaTime of the remaining gap each frame. With smoothing
                // 1 at 60 fps, that is about 1/60 of the distance per frame.
                self.position = Vector3.Lerp(self.position, targetCamPos, smoothing * Time.deltaTime);
            }
            else
            {
                // While shaking, the camera jumps to the target plus a random offset with no
                // smoothing.
                self.position = targetCamPos + ShakeOffset();
                camShakeTime -= Time.deltaTime;
            }
        }
        else if (MobileBase.current && MobileBase.current.dead)
        {
            // After death, the camera orbits the base at 20 degrees per second. With no base at
            // all, the camera does not move.
            self.RotateAround(MobileBase.current.self.position, Vector3.up, 20f * Time.deltaTime);
        }
    }

    /// <summary>
    /// Projects the viewport corners (0,0) and (1,1) at the far clip distance. On any side where
    /// that projection lies past the level edge, it cancels only target movement further outward on
    /// that axis by holding the current position. Movement back inward is still allowed.
    /// </summary>
    private void ComputeEdge()
    {
        Vector3 topLeft = selfCam.ViewportToWorldPoint(new Vector3(0, 0, selfCam.farClipPlane));
        Vector3 bottomRight = selfCam.ViewportToWorldPoint(new Vector3(1, 1, selfCam.farClipPlane));
        if (bottomRight.x > LevelInfoHolder.current.levelEdge.xMax)
        {
            if (targetCamPos.x > self.position.x)
            {
                targetCamPos = new Vector3(self.position.x, targetCamPos.y, targetCamPos.z);
            }
        }
        if (topLeft.x < LevelInfoHolder.current.levelEdge.xMin)
        {
            if (targetCamPos.x < self.position.x)
            {
                targetCamPos = new Vector3(self.position.x, targetCamPos.y, targetCamPos.z);
            }
        }
        if (bottomRight.z > LevelInfoHolder.current.levelEdge.zMax)
        {
            if (targetCamPos.z > self.position.z)
            {
                targetCamPos = new Vector3(targetCamPos.x, targetCamPos.y, self.position.z);
            }
        }
        if (topLeft.z < LevelInfoHolder.current.levelEdge.zMin)
        {
            if (targetCamPos.z < self.position.z)
            {
                targetCamPos = new Vector3(targetCamPos.x, targetCamPos.y, self.position.z);
            }
        }
    }

    public void InstantPosiUpdate()
    {
        // Jumps straight to the follow position without smoothing.
        self.position = MobileBase.current.self.position + offset;
    }

    void SetGraphics()
    {
        contrast.enabled = SPDatabase.current.playerSetting.contrastEnhance;
        motionBlur.enabled = SPDatabase.current.playerSetting.motionBlur;
        colorCorrection.enabled = SPDatabase.current.playerSetting.colorCorrection;
        // Values 0 to 3 pick hardware MSAA at 0, 2, 4 or 8 samples with the post-effect off.
        // Values 4 to 10 turn MSAA off and enable the Antialiasing component in the matching mode.
        // Any other value changes neither.
        switch (SPDatabase.current.playerSetting.aa)
        {
            case (0):
                {
                    QualitySettings.antiAliasing = 0;
                    current.antiA.enabled = false;
                    break;
                }
            case (1):
                {
                    QualitySettings.antiAliasing = 2;
                    current.antiA.enabled = false;
                    break;
                }
            case (2):
                {
                    QualitySettings.antiAliasing = 4;
                    current.antiA.enabled = false;
                    break;
                }
            case (3):
                {
                    QualitySettings.antiAliasing = 8;
                    current.antiA.enabled = false;
                    break;
                }
            case (4):
                {
                    QualitySettings.antiAliasing = 0;
                    current.antiA.enabled = true;
                    current.antiA.mode = AAMode.DLAA;
                    break;
                }
            case (5):
                {
                    QualitySettings.antiAliasing = 0;
                    current.antiA.enabled = true;
                    current.antiA.mode = AAMode.FXAA1PresetA;
                    break;
                }
            case (6):
                {
                    QualitySettings.antiAliasing = 0;
                    current.antiA.enabled = true;
                    current.antiA.mode = AAMode.FXAA1PresetB;
                    break;
                }
            case (7):
                {
                    QualitySettings.antiAliasing = 0;
                    current.antiA.enabled = true;
                    current.antiA.mode = AAMode.FXAA2;
                    break;
                }
            case (8):
                {
                    QualitySettings.antiAliasing = 0;
                    current.antiA.enabled = true;
                    current.antiA.mode = AAMode.FXAA3Console;
                    break;
                }
            case (9):
                {
                    QualitySettings.antiAliasing = 0;
                    current.antiA.enabled = true;
                    current.antiA.mode = AAMode.NFAA;
                    break;
                }
            case (10):
                {
                    QualitySettings.antiAliasing = 0;
                    current.antiA.enabled = true;
                    current.antiA.mode = AAMode.SSAA;
                    break;
                }
            default:
                break;
        }
    }

    public void CamShake()
    {
        // Lasts 0.3 seconds: about 0.18 at full strength, then the last 0.12 at a quarter.
        camShakeTime = 0.3f;
    }

    public void SmallCamShake()
    {
        // At 0.1 seconds, this shake falls entirely in the quarter-strength band of ShakeOffset.
        camShakeTime = 0.1f;
    }

    private Vector3 ShakeOffset()
    {
        if (camShakeTime < 0.12f)
        {
            // The radius is camShakeMag times the player setting. With 3 and 1, that is 3 for a
            // full shake and 0.75 in the quarter band.
            return Random.insideUnitSphere * camShakeMag * SPDatabase.current.playerSetting.camShakeMag * 0.25f;
        }
        else
        {
            return Random.insideUnitSphere * camShakeMag  * SPDatabase.current.playerSetting.camShakeMag;
        }
    }

    /// <summary>
    /// t is the fade duration in seconds. Nothing stops an earlier fade, so fades started close
    /// together all change amount in the same frames.
    /// </summary>
    public void CamEffect(CamEffectTypes type, float t = 2)
    {
        switch (type)
        {
            case CamEffectTypes.Ascii:
                StartCoroutine(AsciiFadeIn(t));
                break;
            case CamEffectTypes.Ascii_FadeOut:
                StartCoroutine(AsciiFadeOut(t));
                break;
            default:
                break;
        }
    }

    IEnumerator AsciiFadeIn(float tim)
    {
        ascii.enabled = true;
        // amount rises by deltaTime/tim per frame, so with tim 2 it goes from 0 to 1 in about 2
        // seconds. The last step is not clamped and can end slightly above 1.
        float frac = 1f / tim;
        while (ascii.amount < 1f)
        {
            ascii.amount += Time.deltaTime * frac;
            yield return null;
        }
    }

    IEnumerator AsciiFadeOut(float tim)
    {
        float frac = 1f / tim;
        while (ascii.amount > 0)
        {
            ascii.amount -= Time.deltaTime * frac;
            yield return null;
        }
        // The effect is switched off only once amount has reached 0 or below.
        ascii.enabled = false;
    }

}
