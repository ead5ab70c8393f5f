/*
 * Keeps a camera rig on one WorldObject, offset by the unit's sphere collider radius and aimed at
 * its center. FilmUnit activates the rig and records the unit's reUseCounter. Update follows the
 * unit until CheckTarget sees that counter change or the unit die. EndFilming clears the target
 * and hides the rig.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnitCam : MonoBehaviour
{
    public Transform unitcam;
    private Vector3 baseOffset;
    private WorldObject target;
    private Transform self;
    private int targetReuseCounter;
    private UnityStandardAssets.ImageEffects.NoiseAndGrain noise;
    private float noiseLevel = 1f;
    private float noiseMax = 10f;

    void Awake()
    {
        self = transform;
        noise = unitcam.GetComponent<UnityStandardAssets.ImageEffects.NoiseAndGrain>();
        baseOffset = unitcam.localPosition;
    }

    void Update()
    {
        if (CheckTarget())
        {
            self.localPosition = target.self.localPosition;
        }
    }

    public void FilmUnit(WorldObject unit)
    {
        gameObject.SetActive(true);
        self.localPosition = unit.self.localPosition;
        // Adding the radius on every axis pulls the camera back for larger units; a radius of 2
        // adds (2,2,2) to the base offset.
        unitcam.localPosition = baseOffset + Vector3.one * unit.sphereColli.radius;
        unitcam.LookAt(unit.self.localPosition + unit.sphereColli.center);
        targetReuseCounter = unit.reUseCounter;
        target = unit;

        StopAllCoroutines();
        StartCoroutine(NoiseFadeIn());
    }

    public void EndFilming()
    {
        target = null;
        gameObject.SetActive(false);
    }

    public bool CheckTarget()
    {
        if (!target)
        {
            return false;
        }

        if (target.reUseCounter != targetReuseCounter || target.dead)
        {
            target = null;
            return false;
        } 

        return true;
    }

    IEnumerator NoiseFadeIn()
    {
        float t00 = 0f;
        noise.intensityMultiplier = noiseMax;
        
        // Mathf.Lerp clamps t00 to 1, so after one unscaled second the intensity equals noiseLevel
        // and the loop ends. Unscaled time keeps the fade the same at any time scale.
        while (noise.intensityMultiplier > noiseLevel)
        {
            t00 += Time.unscaledDeltaTime;
            noise.intensityMultiplier = Mathf.Lerp(noiseMax, noiseLevel, t00);
            yield return null;
        }
    }

}
