/*
 * Drives a beam fired from a WorldObject. Incenerate stores the damage arrays, range and timings,
 * and on first activation starts WarmingUp. WarmingUp plays a warm-up sound and keeps the start
 * effect at the muzzle. CheckVictims then deals damage in ticks, and between ticks FireLaser
 * redraws both line renderers. All three coroutines read origin's transform every frame, and the
 * warm-up and damage loops stop early once MobileBase.current.dead is set.
 */
using System.Collections;
using UnityEngine;

public class GiantLaser : MonoBehaviour
{

    /// <summary>
    /// Seconds between damage ticks, and also how long each FireLaser redraw pass lasts.
    /// </summary>
    public float interval;
    public LineRenderer inner;
    public LineRenderer outer;
    public Explosions impactFX;
    public Transform endPointFX;
    public Transform startPointFX;
    public AudioClip warmupSound;
    public AudioClip laserSound;

    private AudioSource source;
    private WorldObject origin;
    private float warmUp;
    private float range;
    private float timer;
    private float intervalTimer;
    private float[] currentOffense;
    /// <summary>
    /// Passed unchanged, with currentOffense, to TakeDamage on each victim.
    /// </summary>
    private bool[] offenseBool;

    void Awake()
    {
        source = GetComponent<AudioSource>();
    }

    public void Incenerate(WorldObject orig, float[] ofsV, bool[] ofsB, float duration, float delay)
    {
        timer = duration;
        // The beam length comes from this slot of the offense values.
        range = ofsV[14];
        origin = orig;
        warmUp = delay;
        currentOffense = ofsV;
        offenseBool = ofsB;
        // If the object is already active, only the fields change, so a repeat call alters the
        // beam already running instead of starting a second one.
        if (!gameObject.activeInHierarchy)
        {
            gameObject.SetActive(true);
            StartCoroutine(WarmingUp());
        }
    }

    IEnumerator WarmingUp()
    {
        source.PlayOneShot(warmupSound);
        // The warm-up loop counts warmUp down by frame time, so delay is in seconds.
        while (warmUp > 0 && !MobileBase.current.dead)
        {
            startPointFX.position = origin.self.position + origin.self.forward;
            warmUp -= Time.deltaTime;
            yield return null;
        }
        inner.enabled = true;
        outer.enabled = true;
        endPointFX.gameObject.SetActive(true);
        StartCoroutine(CheckVictims());
    }

    IEnumerator CheckVictims()
    {
        source.clip = laserSound;
        source.Play();
        inner.enabled = true;
        outer.enabled = true;
        endPointFX.gameObject.SetActive(true);
        while (timer > 0 && !MobileBase.current.dead)
        {
            // Sweeps a sphere of radius 2 from the origin along its forward direction for range
            // units, against GameManager.unitMask only.
            RaycastHit[] victims = Physics.SphereCastAll(origin.self.position, 2, origin.self.forward, range, GameManager.unitMask);
            foreach (RaycastHit victim in victims)
            {
                WorldObject parentObject = victim.transform.GetComponent<WorldObject>();
                // Only attackable, living units of another side are hit, and the WorldObject must
                // be on the hit collider's own transform.
                if (parentObject && parentObject.attackable && parentObject.player.sides != origin.player.sides && !parentObject.dead)
                {
                    parentObject.TakeDamage(currentOffense, offenseBool, origin);
                    Vector3 hitpoint = parentObject.self.position + GameManager.current.GenerateOffset(parentObject, origin.self.position);
                    GameObjectList.current.Explosion(impactFX, hitpoint, origin.self.rotation);
                    if (parentObject.shielded)
                    {
                        parentObject.shield.OnHit(hitpoint, 1f);
                    }
                    if (parentObject.deflected)
                    {
                        parentObject.deflector.OnHit(hitpoint, 1f);
                    }
                }
            }
            // The timer drops by interval per tick, so duration 3 with interval 0.5 gives six
            // damage ticks, each followed by half a second of redrawing.
            timer -= interval;
            intervalTimer = interval;
            // Waiting on FireLaser holds the next damage tick until the beam has been redrawn for
            // interval seconds.
            yield return StartCoroutine(FireLaser());
        }
        // Runs when the timer runs out or the dead flag is set. Deactivating the object lets a
        // later Incenerate start a fresh warm-up.
        inner.enabled = false;
        outer.enabled = false;
        endPointFX.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    IEnumerator FireLaser()
    {
        while (intervalTimer > 0)
        {
            // The beam ends range units ahead and starts one unit ahead, both lifted one unit,
            // while the start effect stays unlifted.
            Vector3 endpoint = origin.self.position + origin.self.forward * range + Vector3.up;
            intervalTimer -= Time.deltaTime;
            inner.SetPosition(0, origin.self.position + origin.self.forward + Vector3.up);
            inner.SetPosition(1, endpoint);
            outer.SetPosition(0, origin.self.position + origin.self.forward + Vector3.up);
            outer.SetPosition(1, endpoint);
            endPointFX.position = endpoint;
            startPointFX.position = origin.self.position + origin.self.forward;
            yield return null;
        }
    }

}
