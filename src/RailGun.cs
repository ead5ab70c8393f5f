/*
 * Fires an instant hit at the current target, applies damage and optional splash, and, when the
 * target is shielded or deflected, picks a landing spot, reports it to the shield or deflector and
 * plays the hit effect there. UseWeapon runs ChainAttack before placing the extra line vertices,
 * because ChainAttack fills chainTargets and sets vertexCount. GunFire then draws the shot with
 * the LineRenderer from the gun tip, using landingSpot when the beam stops at a shield. LineFollow
 * fades the line's alpha until GunFire disables it.
 */
using UnityEngine;
using System.Collections;

public class RailGun : Weapons
{
    private int vertexCount = 2;
    public float gunEffectTime = 0.2f;
    private LineRenderer gunLine;
    private Color myColor;
    public float fadeSpeed;
    public ParticleSystem hitEffect;
    private Transform hitEffectTransform;
    private Vector3 landingSpot;
    private float alpha;

    /// <summary>
    /// Chain hop list: slot 0 is the primary target and slot i is drawn as line vertex i+1, since
    /// vertex 0 is the gun tip.
    /// </summary>
    private WorldObject[] chainTargets;

    protected override void Awake()
    {
        base.Awake();

        gunLine = GetComponent<LineRenderer>();
        if (hitEffect)
        {
            // Replaces the prefab reference with a spawned instance, so the shield hit effect can
            // be moved and played without touching the prefab.
            hitEffect = (Instantiate(hitEffect.gameObject) as GameObject).GetComponent<ParticleSystem>();
            hitEffectTransform = hitEffect.transform;
        }

        if (directedMussleFire)
        {
            directedMussleFire = (Instantiate(directedMussleFire.gameObject) as GameObject).GetComponent<ParticleController>();
            directedMussleTrans = directedMussleFire.transform;
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // The team color is read again on every enable and tints both the beam and the muzzle
        // particles.
        myColor = self.root.GetComponent<Player>().teamColor;
        if (directedMussleFire)
        {
            directedMussleFire.RotateColor(myColor);
        }
    }

    protected override void UseWeapon()
    {
        base.UseWeapon();

        source.volume = Random.Range(volLowRange, volHighRange);
        source.pitch = Random.Range(lowPitchRange, highPitchRange);
        source.Play();

        // Damage is applied before any shield check, so shielded and deflected targets still
        // receive the TakeDamage call.
        target.TakeDamage(currentOffense, offenseBool, weaponOwner);
        if (currentBool[(int)Enums.UpgradeTypesBool.railGunSplash])
        {
            SplashDMG(target);
        }

        if (target.shielded || target.deflected)
        {
            if (hasHit)
            {
                // If the earlier hit test produced a contact point, that point is reused as the
                // landing spot instead of a random one.
                landingSpot = hitSite;
            }
            else
            {
                // Random.Range with ints excludes the upper bound, so this picks one of the first
                // 9 offsets.
                Vector3 directionOffset = target.sphereOffsets[Random.Range(0, 9)];

                locdifference = target.self.position - self.position;
                // The offset is mirrored on x and z depending on which side of the target the
                // shooter stands, so the spot changes with the angle of fire.
                if (locdifference.x >= 0)
                {
                    directionOffset.x = -directionOffset.x;
                }
                if (locdifference.z >= 0)
                {
                    directionOffset.z = -directionOffset.z;
                }

                landingSpot = target.self.position + directionOffset;
            }

            if (target.shielded)
            {
                target.shield.OnHit(landingSpot, 1);
                if (hitEffect && SPDatabase.current.playerSetting.particlesFX)
                {
                    hitEffectTransform.position = landingSpot;
                    hitEffect.Play();
                }
            }
            if (target.deflected)
            {
                target.deflector.OnHit(landingSpot, 1);
                if (hitEffect && SPDatabase.current.playerSetting.particlesFX)
                {
                    hitEffectTransform.position = landingSpot;
                    hitEffect.Play();
                }
            }
        }

        if (currentBool[(int)Enums.UpgradeTypesBool.railChain])
        {
            ChainAttack();
        }

        // Walks the chain vertices from last to vertex 2. Example: three hops found gives
        // vertexCount 5, and vertices 4, 3 and 2 take chainTargets[3], [2] and [1]. If a hop
        // failed, vertexCount is back to 2 and this loop does not run.
        if (currentBool[(int)Enums.UpgradeTypesBool.railChain] && vertexCount > 2)
        {
            for (int i = vertexCount - 1; i > 1; i--)
            {
                if (chainTargets[i - 1])
                {
                    if (!chainTargets[i - 1].shielded && !chainTargets[i - 1].deflected)
                    {
                        gunLine.SetPosition(i, chainTargets[i - 1].self.position);
                    }
                    else
                    {
                        // For a shielded link, the vertex moves off the link's centre by an offset
                        // computed from the previous link's position.
                        Vector3 directionOffset = chainTargets[i - 1].self.position + GenerateOffset(chainTargets[i - 1], chainTargets[i - 2].self.position);
                        if (chainTargets[i - 1].shielded)
                        {
                            chainTargets[i - 1].shield.OnHit(directionOffset, 1);
                        }
                        if (chainTargets[i - 1].deflected)
                        {
                            chainTargets[i - 1].deflector.OnHit(directionOffset, 1);
                        }
                        gunLine.SetPosition(i, directionOffset);
                    }
                }
            }
        }

        StartCoroutine(GunFire());
    }

    IEnumerator GunFire()
    {
        gunLine.enabled = true;
        fireLight.enabled = true;

        alpha = 1f;
        gunLine.SetPosition(0, gunTip.position);
        // Started after the line is enabled, because LineFollow only loops while gunLine.enabled
        // is true. Alpha is reset to 1 just above, so every shot starts fully opaque.
        StartCoroutine(LineFollow());

        // A missing or protected target makes the beam end at landingSpot. This is also the case
        // for location shots.
        if (target && (!target.shielded && !target.deflected))
        {
            gunLine.SetPosition(1, target.transform.position);
            if (directedMussleFire && SPDatabase.current.playerSetting.particlesFX)
            {
                directedMussleTrans.position = gunTip.position;
                directedMussleTrans.LookAt(target.transform.position);
                directedMussleFire.Play();
            }
        }
        else
        {
            gunLine.SetPosition(1, landingSpot);
            if (directedMussleFire && SPDatabase.current.playerSetting.particlesFX)
            {
                directedMussleTrans.position = gunTip.position;
                directedMussleTrans.LookAt(landingSpot);
                directedMussleFire.Play();
            }
        }

        yield return GameObjectList.current.one_half;
        gunLine.enabled = false;
        fireLight.enabled = false;
    }

    IEnumerator LineFollow()
    {
        while (gunLine.enabled)
        {
            // The fade depends on frame time, so with fadeSpeed 2 the alpha drops from 1 to 0 in
            // half a second, whatever the frame rate.
            alpha -= Time.deltaTime * fadeSpeed;
            gunLine.SetColors(new Color(myColor.r, myColor.g, myColor.b, alpha), new Color(myColor.r, myColor.g, myColor.b, alpha));
            yield return null;
        }
    }

    public void ChainAttack()
    {
        // Example: a chain count modifier of 3 gives 4 slots, meaning the primary target plus up
        // to 3 hops.
        chainTargets = new WorldObject[(int)currentMod[(int)Enums.UpgradeTypesMod.railGunChainCount] + 1];
        chainTargets[0] = target;
        vertexCount = 2;
        for (int i = 1; i < chainTargets.Length; i++)
        {
            // Each hop searches around the previous link within the weapon's range. The previous
            // link itself is removed from the results.
            nearbyObjects = RTS.AIDetection.FindNearbyObjects(chainTargets[i - 1].self.position, currentOffense[(int)Enums.UpgradeTypesOffense.Range]);
            nearbyObjects.Remove(chainTargets[i - 1]);
            enemyObjects = new System.Collections.Generic.List<WorldObject>();
            foreach (WorldObject nearObject in nearbyObjects)
            {
                if (nearObject.player.sides != this.player.sides && nearObject.GetAttackable())
                {
                    enemyObjects.Add(nearObject);
                }
            }

            if (enemyObjects.Count > 0)
            {
                // The next link is picked at random among the enemy objects that are attackable.
                chainTargets[i] = enemyObjects[Random.Range(0, enemyObjects.Count)];

                chainTargets[i].TakeDamage(currentOffense, offenseBool, weaponOwner);
                if (currentBool[(int)Enums.UpgradeTypesBool.railGunSplash])
                {
                    SplashDMG(chainTargets[i]);
                }

                vertexCount++;
            }
            else
            {
                // If any hop finds no enemy, the line falls back to 2 vertices. Hits already
                // applied on earlier hops still stand.
                vertexCount = 2;
                gunLine.SetVertexCount(vertexCount);
                return;
            }
        }
        gunLine.SetVertexCount(vertexCount);
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        // The line and light are hidden here, so they do not stay visible when the weapon is
        // disabled in the middle of a shot.
        gunLine.enabled = false;
        fireLight.enabled = false;
    }

    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();

        // The shot is drawn and sounded only when DirectionRayCast returns false. The beam then
        // ends at hitSite.
        if (!DirectionRayCast())
        {
            landingSpot = hitSite;
            StartCoroutine(GunFire());
            source.volume = Random.Range(volLowRange, volHighRange);
            source.pitch = Random.Range(lowPitchRange, highPitchRange);
            source.Play();
        }
    }
}
