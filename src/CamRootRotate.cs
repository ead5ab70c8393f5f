/*
 * Spins a camera rig around the vertical axis and adds a noise burst on each view change. Awake
 * registers the static instance, stores the camera's NoiseAndGrain intensity as the resting level
 * and switches the object off. Enabling the rig moves it to MobileBase. SetView moves it and ramps
 * noise from 10 back to the resting level over about a second.
 */
using UnityEngine;
using System.Collections;

public class CamRootRotate : MonoBehaviour
{
    public static CamRootRotate current;
    public Transform unitCam;
    public Transform self;
    UnityStandardAssets.ImageEffects.NoiseAndGrain noise;
    float noiseLevel;
    public float rotateSpeed = 10f;

    void Awake()
    {
        current = this;
        self = transform;
        noise = unitCam.GetComponent<UnityStandardAssets.ImageEffects.NoiseAndGrain>();
        noiseLevel = noise.intensityMultiplier;
        gameObject.SetActive(false);
    }
    void OnEnable()
    {
        self.position = MobileBase.current.self.position;
    }
    void Update()
    {
        // rotateSpeed is applied per frame rather than per second, because it is not scaled by
        // delta time.
        self.Rotate(Vector3.up * rotateSpeed);
    }
    public void SetView(Vector3 posi)
    {
        self.position = posi;
        StartCoroutine(NoiseFadeIn());
    }
    IEnumerator NoiseFadeIn()
    {
        float t = 0f;
        noise.intensityMultiplier = 10f;
        while (noise.intensityMultiplier > noiseLevel)
        {
            t += Time.unscaledDeltaTime;
            noise.intensityMultiplier = Mathf.Lerp(10f, noiseLevel, t);
            yield return null;
        }
    }
}
