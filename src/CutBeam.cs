/*
 * Drives a continuous piercing laser. Each UseWeapon call raycasts along the owner's flattened
 * facing for the full range and damages every enemy it hits. If no beam is showing, it also starts
 * a coroutine that keeps two line renderers and a hit emitter stretched to range. The AI loop
 * (BeamVisual) runs while a target is being attacked and the target was seen in front within the
 * last quarter second. The mouse loop (BeamVisualCore) runs only while the left button is held.
 * beamTimer is shared: the loops add frame time to it and TargetInFrontOfWeapon resets it.
 */
using UnityEngine;
using System.Collections;

public class CutBeam : Weapons
{
    RaycastHit[] hits;
    float beamTimer;
    public LineRenderer InnerLaserLineRender;
    public LineRenderer OuterLaserLineRender;
    public Color LaserBeamColor;
    public Material LaserYBeamMaterial;
    public float ScrollSpeed;
    public Transform hitEmit;
    float offset;
    GameObject gunLine;
    protected override void OnEnable()
    {
        base.OnEnable();
        // The active flag of this object doubles as the marker that a beam coroutine is already
        // running, which UseWeapon checks before starting another.
        gunLine = gunTip.gameObject;
    }
    IEnumerator BeamVisual()
    {
        gunLine.SetActive(true);
        if (source && !source.isPlaying)
        {
            source.volume = Random.Range(volLowRange, volHighRange);
            source.pitch = Random.Range(lowPitchRange, highPitchRange);
            source.Play();
        }
        // Grace window: while beamTimer is below .25 the condition short-circuits and
        // TargetInFrontOfWeapon is not even called. Once the window passes, a successful check
        // resets the timer to 0. If the target leaves the front, the loop ends on that frame.
        while (target && attacking && (beamTimer < .25f  || TargetInFrontOfWeapon()))
        {


            InnerLaserLineRender.SetPosition(0, gunTip.position);
            OuterLaserLineRender.SetPosition(0, gunTip.position);
            // The end point is range units straight ahead of the owner, not the target's position.
            // Its y is pinned to 1 for both lines and the hit emitter.
            Vector3 targetLoc = self.position + self.forward * currentOffense[(int)modOf.range];
            OuterLaserLineRender.SetPosition(1, new Vector3(targetLoc.x, 1, targetLoc.z));
            InnerLaserLineRender.SetPosition(1, new Vector3(targetLoc.x, 1, targetLoc.z));
            hitEmit.position = new Vector3(targetLoc.x, 1, targetLoc.z);
            // Scrolls the inner line's texture by time × ScrollSpeed for a moving-beam look.
            // Reading .material gives this renderer its own material instance.
            offset = Time.time * ScrollSpeed;
            InnerLaserLineRender.material.mainTextureOffset = new Vector2(-offset, 0);
            beamTimer += Time.deltaTime;
            yield return null;
        }

        // Hiding the line also clears the running marker, so the next UseWeapon can start a fresh
        // visual.
        gunLine.SetActive(false);
        source.Stop();

    }
    IEnumerator BeamVisualCore()
    {
        gunLine.SetActive(true);
        if (source && !source.isPlaying)
        {
            source.volume = Random.Range(volLowRange, volHighRange);
            source.pitch = Random.Range(lowPitchRange, highPitchRange);
            source.Play();
        }

        // Player-controlled path: no target or grace-window check, only the held left mouse
        // button.
        while (Input.GetMouseButton(0))
        {
            InnerLaserLineRender.SetPosition(0, gunTip.position);
            OuterLaserLineRender.SetPosition(0, gunTip.position);
            Vector3 targetLoc = self.position + self.forward * currentOffense[(int)modOf.range];
            OuterLaserLineRender.SetPosition(1, new Vector3(targetLoc.x, 1, targetLoc.z));
            InnerLaserLineRender.SetPosition(1, new Vector3(targetLoc.x, 1, targetLoc.z));
            hitEmit.position = new Vector3(targetLoc.x, 1, targetLoc.z);
            offset = Time.time * ScrollSpeed;
            InnerLaserLineRender.material.mainTextureOffset = new Vector2(-offset, 0);
            beamTimer += Time.deltaTime;
            yield return null;
        }

        gunLine.SetActive(false);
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
        // Starts a visual only when none is running, so repeated fire calls do not stack
        // coroutines.
        if (!gunLine.activeSelf)
        {
            if (directed)
            {
                StartCoroutine(BeamVisualCore());
            }
            else
            {
                StartCoroutine(BeamVisual());
            }
        }
        // The ray starts at the owner's position at height .25, with its direction flattened onto
        // the XZ plane. RaycastAll returns every unit on the mask within range, so the beam passes
        // through all of them.
        hits = Physics.RaycastAll(new Vector3(self.position.x, .25f, self.position.z), new Vector3(self.forward.x, 0, self.forward.z), currentOffense[(int)modOf.range], GameManager.unitMask);

        for (int i = 0; i < hits.Length; i++)
        {
            RaycastHit hit = hits[i];
            WorldObject who = hit.transform.GetComponent<WorldObject>();
            // Skips objects without a WorldObject, unattackable ones, units on the shooter's side
            // and units already at zero hit points.
            if (who && who.attackable && who.player.sides != player.sides && who.hitPoints > 0)
            {
                who.TakeDamage(currentOffense, offenseBool, weaponOwner);
                // Shield and deflector effects get the exact ray hit point.
                if (who.shielded)
                {
                    who.shield.OnHit(hit.point, 1);
                }
                if (who.deflected)
                {
                    who.deflector.OnHit(hit.point, 1);
                }
                if (currentBool[(int)modOf.splash])
                {
                    SplashDMG(who);
                }
            }
        }

    }
    protected override bool TargetInFrontOfWeapon()
    {
        if (base.TargetInFrontOfWeapon())
        {
            // Seeing the target in front restarts the quarter-second grace window used by
            // BeamVisual.
            beamTimer = 0;
            return true;
        }
        return false;
    }
    protected override void OnDisable()
    {
        base.OnDisable();
        // Coroutines stop when the object is deactivated, so their own cleanup line would not run;
        // the beam is hidden here instead.
        gunLine.SetActive(false);
    }
}
