/*
 * Draws a heat beam with a LineRenderer from the gun tip to the target, and optionally on through
 * a chain of further enemies, while each UseWeapon call applies the damage. UseWeapon starts a
 * drawing coroutine only while the line is disabled, so a running beam is refreshed rather than
 * restarted. BeamVisual follows a locked target, and GunFire follows a directed shot for as long
 * as the left mouse button is held. ChainAttack fills chainTargets and vertexCount, and both
 * coroutines read these each frame to place the extra vertices. TargetInFrontOfWeapon resets
 * beamTimer, which lets the beam linger briefly after the target leaves the firing arc.
 */
using UnityEngine;
using System.Collections;
using RTS;
using System.Collections.Generic;

public class BeamGun : Weapons
{
    LineRenderer gunLine;
    float beamTimer;
    /// <summary>
    /// Entry 0 is the primary target and later entries are chain hops; entry i-1 is drawn at line
    /// vertex i.
    /// </summary>
    WorldObject[] chainTargets;
    /// <summary>
    /// Number of line points: 2 for the plain gun-to-target segment, plus one for each enemy the
    /// chain reached.
    /// </summary>
    int vertexCount = 2;
    /// <summary>
    /// Holds +1 when the stored offset's x is negative and -1 otherwise (zPositive does the same
    /// for z); BeamVisual compares these signs with the live weapon-to-target vector.
    /// </summary>
    int xPositive;
    int zPositive;
    /// <summary>
    /// The target that the current shield/deflector offset was generated for; switching to a
    /// different target forces a new offset.
    /// </summary>
    WorldObject aimTarget;

    public Transform hitEmit;
    /// <summary>
    /// Endpoint of the directed beam, kept across frames so that it can slide toward a new hit
    /// point.
    /// </summary>
    Vector3 endP;
    /// <summary>
    /// True after a frame in which the directed beam hit nothing, so the next hit snaps the
    /// endpoint instead of sliding it.
    /// </summary>
    bool freeBeam;
    public float gunEffectTime = 0.2f;

    protected override void Awake()
    {
        base.Awake();
        gunLine = GetComponent<LineRenderer>();
        // The line's enabled state doubles as the "beam already drawing" flag that UseWeapon
        // checks.
        gunLine.enabled = false;
        if(hitEmit)
            hitEmit.gameObject.SetActive(false);
    }

    //ビームのエフェクト
    IEnumerator BeamVisual()
    {
        source.volume = UnityEngine.Random.Range(volLowRange, volHighRange);
        source.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);

        source.Play();
        gunLine.enabled = true;
        if (hitEmit)
            hitEmit.gameObject.SetActive(true);

        // The beam is kept while it has a target and attacking holds, and either the target is in
        // front (which zeroes beamTimer) or less than 0.25 s has passed since it last was; a
        // target that leaves the arc keeps the beam for about a quarter second.
        while (target && attacking && (beamTimer < 0.25f || TargetInFrontOfWeapon()))
        {
            if (target.shielded || target.deflected)
            {
                locdifference = target.self.position - self.position;
                // On the frame the target changes, only the offset is regenerated; the endpoint is
                // placed at the offset from the next frame on.
                if (aimTarget != target)//ターゲットが変わったら座標決め直し
                {
                    shieldAndDeflectorOffset = GenerateOffset(target, self.position);
                    xPositive = shieldAndDeflectorOffset.x < 0 ? 1 : -1;
                    zPositive = shieldAndDeflectorOffset.z < 0 ? 1 : -1;
                    aimTarget = target;
                }
                else
                {
                    // If the weapon-to-target vector's x or z has reached 0 or crossed to the sign
                    // opposite the recorded one, a new offset is generated. Example: offset.x = -2
                    // gives xPositive = 1, so once locdifference.x falls to 0 or below, the offset
                    // is redone.
                    if (locdifference.x * xPositive <= 0 || locdifference.z * zPositive <= 0)
                    {
                        shieldAndDeflectorOffset = GenerateOffset(target, self.position);
                        xPositive = shieldAndDeflectorOffset.x < 0 ? 1 : -1;
                        zPositive = shieldAndDeflectorOffset.z < 0 ? 1 : -1;
                    }
                    gunLine.SetPosition(1, target.self.position + shieldAndDeflectorOffset);

                    if (hitEmit)
                        hitEmit.position = target.self.position + shieldAndDeflectorOffset;
                }
            }

            // The start point is reset every frame so that the beam stays on the gun tip as the
            // weapon moves.
            gunLine.SetPosition(0, gunTip.position);
            if (!target.shielded && !target.deflected)
            {
                gunLine.SetPosition(1, target.self.position);
                if (hitEmit)
                    hitEmit.position = target.self.position;
            }

            // Vertices from the last one down to 2 follow chain target i-1; a destroyed chain
            // target fails the check and leaves its vertex where it was last set.
            if (currentBool[(int)Ability.Chain])
                if (vertexCount > 2)
                    for (int i = vertexCount - 1; i > 1; i--)
                        if (chainTargets[i - 1])
                        {
                            if (chainTargets[i - 1].shielded || chainTargets[i - 1].deflected)
                            {
                                gunLine.SetPosition(i, chainTargets[i - 1].self.position + chainTargets[i - 1].sphereOffsets[i]);
                            }
                            else
                                gunLine.SetPosition(i, chainTargets[i - 1].self.position);
                        }

            yield return null;
            // The timer advances after the yield, so it measures the time since
            // TargetInFrontOfWeapon last returned true.
            beamTimer += Time.deltaTime;
        }

        gunLine.enabled = false;
        if(hitEmit)
            hitEmit.gameObject.SetActive(false);

        source.Stop();
    }

    protected override void UseWeapon()
    {
        base.UseWeapon();

        //HeatBeam
        if (!gunLine.enabled)
        {
            if (directed)
                StartCoroutine(GunFire());
            else
                StartCoroutine(BeamVisual());
        }

        // Damage is applied on every call, whether or not a beam was just started.
        target.TakeDamage(currentOffense,
            offenseBool,
            weaponOwner);

        // The shield hit effect goes at the raycast hit point when there was one, otherwise at the
        // target plus the stored offset; the deflector check below follows the same rule.
        if(target.shielded)
        {
            if(hasHit)
                target.shield.OnHit(hitSite);
            else
                target.shield.OnHit(target.self.position + shieldAndDeflectorOffset);
        }

        if (target.deflected)
        {
            if (hasHit)
                target.deflector.OnHit(hitSite);
            else
                target.deflector.OnHit(target.self.position + shieldAndDeflectorOffset);
        }

        if (currentBool[(int)Ability.SplashDmg])
            SplashDMG(target);

        if (currentBool[(int)Ability.Chain])
            ChainAttack();

    }

    public void ChainAttack()
    {
        // The value at index 96 sets the number of hops, and the extra slot holds the primary
        // target; a value of 3 gives 4 slots and up to 3 hops.
        chainTargets = new WorldObject[(int)currentMod[96] + 1];

       chainTargets[0] = target;
        // Reset so that a vertex count from an earlier chain doesn't carry over.
        vertexCount = 2;
        for (int i = 1; i < chainTargets.Length; i++)
        {
            // Each hop searches around the previous link within currentOffense[14] and excludes
            // only that link, so a later hop can land on an earlier target again.
            nearbyObjects = RTS.AIDetection.FindNearbyObjects(chainTargets[i - 1].self.position, currentOffense[14]);
            nearbyObjects.Remove(chainTargets[i - 1]);
            enemyObjects = new List<WorldObject>();

            foreach (var j in nearbyObjects)
                if (j.player.sides != player.sides)
                    if (j.GetAttackable())
                        enemyObjects.Add(j);

            if (enemyObjects.Count > 0)
            {
                // A random enemy is picked, and each hop takes the full damage and, if enabled,
                // splash.
                chainTargets[i] = enemyObjects[UnityEngine.Random.Range(0, enemyObjects.Count)];
                chainTargets[i].TakeDamage( currentOffense,
                    offenseBool,
                    weaponOwner);

                if (currentBool[(int)Ability.SplashDmg])
                    SplashDMG(chainTargets[i]);

                vertexCount++;

            }
            else
            {
                // When a hop finds no enemy, the chain stops here: the line drops back to two
                // vertices, the hops already made keep their damage, and the hit effects below are
                // skipped.
                vertexCount = 2;
                gunLine.SetVertexCount(2);
                return;
            }
        }

        gunLine.SetVertexCount(vertexCount);

        // Plays shield and deflector hit effects for each chain link at the same point the
        // coroutines draw that vertex.
        if (currentBool[(int)Ability.Chain])
            if (vertexCount > 2)
                for (int i = vertexCount - 1; i > 1; i--)
                    if (chainTargets[i - 1])
                    {
                        if (chainTargets[i - 1].shielded)
                            chainTargets[i - 1].shield.OnHit(chainTargets[i - 1].self.position + chainTargets[i - 1].sphereOffsets[i]);
                        if (chainTargets[i - 1].deflected)
                            chainTargets[i - 1].deflector.OnHit(chainTargets[i - 1].self.position + chainTargets[i - 1].sphereOffsets[i]);
                    }
    }

    /// <summary>
    /// Extends the base check by zeroing beamTimer on success, so BeamVisual's loop condition also
    /// works as a grace-period timer.
    /// </summary>
    protected override bool TargetInFrontOfWeapon()
    {
        if (base.TargetInFrontOfWeapon())
        {
            beamTimer = 0;
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Hides the beam and the hit emitter when the weapon turns off, so neither stays visible
    /// mid-fire.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();
        gunLine.enabled = false;
        if (hitEmit)
            hitEmit.gameObject.SetActive(false);
    }


    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();

        // GunFire starts only when DirectionRayCast returns false and no beam is being drawn.
        if (!DirectionRayCast())
            if (!gunLine.enabled)
                StartCoroutine(GunFire());
    }


    IEnumerator GunFire()
    {
        gunLine.enabled = true;
        source.volume = UnityEngine.Random.Range(volLowRange, volHighRange);
        source.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);
        source.Play();

        // This loop depends only on the mouse button, not on target or attacking.
        while (Input.GetMouseButton(0))
        {
            gunLine.SetPosition(0, gunTip.position);
            if (!hasHit)//Weaponから出た射線
            {
                // Without a hit, the beam reaches straight ahead for the thrust range.
                endP = self.position + self.forward * currentOffense[(int)Offense.thrRange];
                gunLine.SetPosition(1, endP);

                if (hitEmit)
                {
                    hitEmit.gameObject.SetActive(true);
                    hitEmit.position = endP;
                }

                freeBeam = true;
            }
            else//射線から当たったとき
            {
                // After a frame with no hit, the endpoint snaps to the hit point; while hits
                // continue, it slides toward the hit at 8 units per second, e.g. 0.1 units in a
                // 1/80 s frame.
                if (freeBeam)
                    endP = hitSite;
                else
                    endP = Vector3.MoveTowards(endP, hitSite, Time.deltaTime * 8);


                gunLine.SetPosition(1, endP);

                if (hitEmit)
                {
                    hitEmit.gameObject.SetActive(true);
                    hitEmit.position = endP;
                }

                freeBeam = false;
            }


            // Chain vertices are placed in the same way as in BeamVisual.
            if (currentBool[(int)Ability.Chain])
                if (vertexCount > 2)
                    for (int i = vertexCount - 1; i > 1; i--)
                        if (chainTargets[i - 1])
                        {
                            if (chainTargets[i - 1].shielded || chainTargets[i - 1].deflected)
                            {
                                gunLine.SetPosition(i, chainTargets[i - 1].self.position + chainTargets[i - 1].sphereOffsets[i]);
                            }
                            else
                                gunLine.SetPosition(i, chainTargets[i - 1].self.position);
                        }

            yield return null;
        }

        if (hitEmit)
            hitEmit.gameObject.SetActive(false);
        gunLine.enabled = false;
        source.Stop();
    }
}
