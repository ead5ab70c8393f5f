/*
 * A cone-shaped area weapon. Each UseWeapon call gathers units within range, removes those on the
 * shooter's side and damages the rest that lie within about 45 degrees of the facing. A coroutine
 * meanwhile scrolls the fan visual's texture. UpdateValues rescales the fan mesh so its depth
 * equals the range and its width is twice that. As with the beam weapons, the AI visual lasts
 * while the target was seen in front within a quarter second, and the player visual lasts while
 * the left mouse button is held.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FanGun : Weapons
{
    public GameObject fanVisual;
    List<WorldObject> hits;
    float fanTimer;
    public float fadeSpeed;
    public Renderer fanRenderer;
    Transform fanVTrans;
    float offset;
    private float lengthScale = .3125f;

    protected override void Awake()
    {
        // Uses the inverse of the mesh's world-space depth, so range × lengthScale makes the depth
        // equal the range; e.g. a 3.2-unit mesh gives .3125. Both fields are set before
        // base.Awake, so fanVTrans is ready if UpdateValues is reached from it.
        lengthScale = 1 / fanVisual.GetComponentInChildren<MeshRenderer>().bounds.size.z;
        fanVTrans = fanVisual.GetComponent<Transform>();
        base.Awake();
    }
    protected override void OnEnable()
    {
        base.OnEnable();
        fanVisual.SetActive(false);
    }
    IEnumerator VisualUpdate()
    {
        fanVisual.SetActive(true);
        source.volume = Random.Range(volLowRange, volHighRange);
        source.pitch = Random.Range(lowPitchRange, highPitchRange);
        source.Play();
        // Same quarter-second grace window as the beam: fanTimer is reset only by a successful
        // TargetInFrontOfWeapon.
        while (target && attacking && (fanTimer < .25f || TargetInFrontOfWeapon()))
        {
            // Yields first, so the first texture step comes one frame after the visual appears.
            // The offset keeps accumulating across activations.
            yield return null;
            offset -= Time.deltaTime * fadeSpeed;
            fanRenderer.material.mainTextureOffset = new Vector2(0, offset);
            fanTimer += Time.deltaTime;
        }
        fanVisual.SetActive(false);
        source.Stop();
    }
    IEnumerator VisualUpdateCore()
    {
        fanVisual.SetActive(true);
        source.volume = Random.Range(volLowRange, volHighRange);
        source.pitch = Random.Range(lowPitchRange, highPitchRange);
        source.Play();
        while (Input.GetMouseButton(0))
        {
            yield return null;
            offset -= Time.deltaTime * fadeSpeed;
            fanRenderer.material.mainTextureOffset = new Vector2(0, offset);
        }
        fanVisual.SetActive(false);
        source.Stop();
    }
    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();
        UseWeapon();
    }
    protected override void UseWeapon()
    {
        base.UseWeapon();
        if (!fanVisual.activeSelf)
        {
            if (directed)
            {
                StartCoroutine(VisualUpdateCore());
            }
            else
            {
                StartCoroutine(VisualUpdate());
            }
        }

        hits = RTS.AIDetection.FindNearbyObjects(self.position, (currentOffense[(int)modOf.range]));

        // Walks backwards so RemoveAt never skips the element that shifts into the removed slot.
        for (int i = hits.Count - 1; i >= 0; i--)
        {
            if (hits[i].player.sides == player.sides)
            {
                hits.RemoveAt(i);
            }
        }
        Vector3 forward = self.forward;
        for (int i = 0; i < hits.Count; i++)
        {
            Vector3 heading = hits[i].self.position - self.position+ new Vector3(0,.5f,0);
            float dot = Vector3.Dot(heading, forward);

            // dot > 0 keeps targets in front. dot² > |heading|²/2 means the squared cosine exceeds
            // .5, i.e. within 45°, since forward is unit length. E.g. heading (0,.5,2): dot 2
            // gives 4 > 2.125, so it is hit; heading (1,.5,1) gives 1 > 1.125, which fails.
            if (dot > 0 && dot * dot > (Vector3.SqrMagnitude( heading)*.5f))
            {
                hits[i].TakeDamage(currentOffense, offenseBool, weaponOwner);
                if (currentBool[(int)modOf.splash])
                {
                    SplashDMG(hits[i]);
                }
                if (hits[i].shielded)
                {
                    // There is no ray point here, so impacts are placed at the unit's position
                    // plus GenerateOffset computed from the shooter's position.
                    hits[i].shield.OnHit(hits[i].self.position+GenerateOffset(hits[i],self.position), 1);
                }
                if (hits[i].deflected)
                {
                    hits[i].deflector.OnHit(hits[i].self.position + GenerateOffset(hits[i], self.position), 1);
                }
            }
        }

        if (!fanVisual.activeSelf)
        {
            fanVisual.SetActive(true);
        }

    }

    public override void UpdateValues()
    {
        base.UpdateValues();
        // Width is twice the depth; e.g. range 8 with lengthScale .3125 gives scale (5, 1, 2.5).
        fanVTrans.localScale = new Vector3(2*currentOffense[(int)modOf.range]*lengthScale, 1, currentOffense[(int)modOf.range] * lengthScale);
    }

    protected override bool TargetInFrontOfWeapon()
    {
        if (base.TargetInFrontOfWeapon())
        {
            // Restarts the quarter-second grace window read by VisualUpdate.
            fanTimer = 0;
            return true;
        }
        return false;
    }
}
