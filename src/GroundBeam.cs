/*
 * A pooled ground-beam projectile. On enable it starts its sound one second into the clip, caches
 * a WaitForSeconds of dMGIntervals for DealDMG and starts moving. Each frame it slides toward
 * endPoint at velocity and draws a line back to the firing weapon's gun tip. It deactivates once
 * it arrives, or when the firing weapon is gone or inactive.
 */
using UnityEngine;
using System.Collections;

public class GroundBeam : Projectile
{
    public Vector3 endPoint;
    public float volLowRange;
    public float volHighRange;
    public float lowPitchRange;
    public float highPitchRange;
    LineRenderer beam;

    public AudioSource source;

    protected override void Awake()
    {
        base.Awake();
        beam = GetComponent<LineRenderer>();
    }
    void OnEnable()
    {
        source.volume = Random.Range(volLowRange, volHighRange);
        source.pitch = Random.Range(lowPitchRange, highPitchRange);
        source.time = 1;
        source.Play();
        // Rebuilt on each enable so a changed dMGIntervals takes effect for this flight.
        dmgPulse = new WaitForSeconds(dMGIntervals);
        StartCoroutine(DealDMG());
        StartCoroutine(MoveToPoint());
    }

    IEnumerator MoveToPoint()
    {

        // The exact equality works because MoveTowards lands exactly on the target once the
        // remaining distance is below one step.
        while (ori && ori.gameObject.activeInHierarchy && self.position != endPoint)
        {
            self.position = Vector3.MoveTowards(self.position, endPoint, velocity * Time.deltaTime);
            beam.SetPosition(0, self.position);
            beam.SetPosition(1, ori.gunTip.position);
            yield return null;

        }

        gameObject.SetActive(false);
    }
}
