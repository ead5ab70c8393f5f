/*
 * Implements instant-hit guns: MachineGun damages its target the moment it fires and flashes a
 * line from the gun tip, while DroneHub spawns MiniGunDrone objects and only hands out targets,
 * each drone moving and firing on its own with the hub's stats. Both shooters follow one pattern:
 * damage the target, pick a visible impact point on a shield or deflector, optionally chain the
 * hit to further enemies, then point line vertices at every hop. In MachineGun, UseWeapon must set
 * landingSpot and run ChainAttack before GunFire reads them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MachineGun : Weapons
{
    LineRenderer gunLine;
    Explosions explosion = Explosions.Small_BulletImpact;
    Vector3 landingSpot;
    WorldObject[] chainTargets;
    Vector3 d;
    public float gunEffectTime = 0.1f;
    int vertexCount = 2;

    protected override void Awake()
    {
        base.Awake();
        gunLine = GetComponent<LineRenderer>();
        // Registers the bullet impact effect for pooling once, before any Explosion call on this
        // kind from UseWeapon or UseWeaponLoc.
        GameObjectList.current.InitializeFXPooling(explosion);
    }

    protected override void UseWeapon()
    {
        base.UseWeapon();
        source.volume = UnityEngine.Random.Range(volLowRange, volHighRange);
        source.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);
        source.Play();

        // Damage lands immediately with no projectile; the line drawn later is only a visual.
        target.TakeDamage(currentOffense, offenseBool, weaponOwner);
        if (currentBool[23])
        {
            SplashDMG(target);
        }
        // landingSpot is the visible impact point for shielded or deflected targets; GunFire draws
        // the line to it instead of to the target's centre.
        if (target.shielded || target.deflected)
        {
            if (hasHit)
            {
                landingSpot = hitSite;
            }
            else
            {
                // Picks one of sphereOffsets entries 0 to 8 (the int Range excludes 9) and flips x
                // and z toward the gun's side. Example: gun at (0,0,0) and target at (5,0,5) give
                // locdifference (5,0,5), so offset (1,0,1) becomes (-1,0,-1) and the spot is
                // (4,0,4), between the two.
                Vector3 sphereOfset = target.sphereOffsets[UnityEngine.Random.Range(0, 9)];
                locdifference = target.self.position - self.position;
                if (locdifference.x >= 0) sphereOfset.x = -sphereOfset.x;
                if (locdifference.z >= 0) sphereOfset.z = -sphereOfset.z;
                landingSpot = target.self.position + sphereOfset;
            }
            if (target.shielded)
            {
                target.shield.OnHit(landingSpot, 1);
            }
            if (target.deflected) target.deflector.OnHit(landingSpot, 1);

            GameObjectList.current.Explosion(explosion, landingSpot, default(Quaternion), false, default(Color));
        }

        if (currentBool[22])
        {
            ChainAttack();
        }
        // Vertices 0 and 1 belong to the gun tip and primary target (set in GunFire), so vertex i
        // shows chainTargets[i - 1]. Example: vertexCount 4 walks i = 3 then 2, drawing
        // chainTargets[2] and chainTargets[1]; shielded hops get an offset generated from the
        // previous hop's position.
        if (currentBool[22] && vertexCount > 2)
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
                        d = chainTargets[i - 1].self.position + GenerateOffset(chainTargets[i - 1], chainTargets[i - 2].self.position);
                        if (chainTargets[i - 1].shielded) chainTargets[i - 1].shield.OnHit(d, 1);
                        if (chainTargets[i - 1].deflected) chainTargets[i - 1].deflector.OnHit(d, 1);
                        gunLine.SetPosition(i, d);
                    }
                }
            }
        }

        StartCoroutine(GunFire());
    }

    /// <summary>
    /// Shows the line and light for the one_twelty wait held by GameObjectList, then hides both;
    /// serves targeted and location shots alike.
    /// </summary>
    IEnumerator GunFire()
    {
        gunLine.enabled = true;
        fireLight.enabled = true;
        gunLine.SetPosition(0, gunTip.position);
        if (target && !target.shielded && !target.deflected)
        {
            gunLine.SetPosition(1, target.transform.position);
        }
        else
        {
            // Reached for shielded or deflected targets and when there is no target, as in
            // UseWeaponLoc, which sets landingSpot to hitSite first.
            gunLine.SetPosition(1, landingSpot);
        }
        yield return GameObjectList.current.one_twelty;
        gunLine.enabled = false;
        fireLight.enabled = false;
    }

    public void ChainAttack()
    {
        // Holds the primary target plus currentMod[96] hops; e.g. 3 gives length 4, at most three
        // extra hits, and vertexCount 5.
        chainTargets = new WorldObject[(int)currentMod[96] + 1];
        chainTargets[0] = target;
        vertexCount = 2;
        for (int i = 1; i < chainTargets.Length; i++)
        {
            // Each hop searches within currentOffense[14] of the previous hop and excludes only
            // that hop, so a later hop can land on an earlier target again.
            nearbyObjects = RTS.AIDetection.FindNearbyObjects(chainTargets[i - 1].self.position, currentOffense[14]);
            nearbyObjects.Remove(chainTargets[i - 1]);
            enemyObjects = new List<WorldObject>();
            foreach (WorldObject obj in nearbyObjects)
            {
                if (obj.player.sides != player.sides && obj.GetAttackable())
                {
                    enemyObjects.Add(obj);
                }
            }
            if (enemyObjects.Count > 0)
            {
                chainTargets[i] = enemyObjects[UnityEngine.Random.Range(0, enemyObjects.Count)];
                chainTargets[i].TakeDamage(currentOffense, offenseBool, weaponOwner);
                if (currentBool[23])
                {
                    SplashDMG(chainTargets[i]);
                }
                vertexCount++;
            }
            else
            {
                // A hop with no candidates ends the chain; damage already dealt to earlier hops
                // stands, but the line is cut back to gun tip and primary target.
                vertexCount = 2;
                gunLine.SetVertexCount(2);
                return;
            }
        }
        gunLine.SetVertexCount(vertexCount);
    }

    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();
        // The shot fires only when DirectionRayCast returns false, and the impact effect appears
        // only when groundHit is set.
        if (!DirectionRayCast())
        {
            landingSpot = hitSite;
            StartCoroutine(GunFire());
            source.volume = UnityEngine.Random.Range(volLowRange, volHighRange);
            source.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);
            source.Play();
            if (groundHit)
            {
                GameObjectList.current.Explosion(explosion, landingSpot, default(Quaternion), false, default(Color));
            }
        }
    }

    protected override void OnDisable()
    {
        // If GunFire is stopped before its wait ends, nothing else turns these off.
        gunLine.enabled = false;
        fireLight.enabled = false;
        base.OnDisable();
    }
}

/// <summary>
/// Weapon whose damage is dealt by its drones; PerformAttack is empty, so the hub only spawns
/// drones and hands out targets through DecideWhatToDo and BeginAttack.
/// </summary>
public class DroneHub : Weapons
{
    public List<MiniGunDrone> drones = new List<MiniGunDrone>();
    public GameObject drone;
    public int droneCount = 3;

    protected override void Awake()
    {
        base.Awake();
        GameObject obj;
        for (int i = 0; i < droneCount; i++)
        {
            // Each drone starts 2 units up and within 3 units on x and z, is parented to this
            // hierarchy's root rather than to the hub, and gets droneHost so it reads the hub's
            // stats.
            obj = Instantiate(drone, self.position + new Vector3(UnityEngine.Random.Range(-3f, 3f), 2, UnityEngine.Random.Range(-3f, 3f)), Quaternion.identity) as GameObject;
            obj.transform.SetParent(this.transform.root);
            MiniGunDrone clone = obj.GetComponent<MiniGunDrone>();
            clone.droneHost = this;
            drones.Add(clone);
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // Indexes up to droneCount, relying on the drones list filled to that count in Awake.
        for (int i = 0; i < droneCount; i++)
        {
            drones[i].gameObject.SetActive(true);
        }
    }

    protected override void OnDisable()
    {
        // Deactivating each drone runs its OnDisable, which stops its coroutines.
        for (int i = 0; i < droneCount; i++)
        {
            drones[i].gameObject.SetActive(false);
        }
    }

    protected override void PerformAttack()
    {

    }

    /// <summary>
    /// Target priority: the owner's focus target when its reuse counter still matches,
    /// currentBool[39] is set and it is within range plus its collider radius; next a still-valid
    /// retaliation target when currentBool[44] is set; otherwise nearby objects of another side.
    /// Example: range 10 and radius 2 compare squared distance with 144, i.e. 12 units.
    /// </summary>
    protected override void DecideWhatToDo()
    {
        //finding the target to attack when not attack position.
        if (weaponOwner.focusTar && weaponOwner.focusTar.reUseCounter == weaponOwner.targetReuseCounter
            && weaponOwner.currentBool[39] && Vector3.SqrMagnitude(self.position - weaponOwner.focusTar.self.position) < (currentOffense[14] + weaponOwner.focusTar.sphereColli.radius) * (currentOffense[14] + weaponOwner.focusTar.sphereColli.radius))
        {
            BeginAttack(weaponOwner.focusTar);
            return;
        }
        if (weaponOwner.currentBool[44] && weaponOwner.retaliateTarget && weaponOwner.retaliateTarget.reUseCounter == weaponOwner.retaliateReuseCounter)
        {
            BeginAttack(weaponOwner.retaliateTarget);
            attacking = true;
            return;
        }
        //no target to attack, try to find one
        nearbyObjects = RTS.AIDetection.FindNearbyObjects(self.position, currentOffense[14]);
        enemyObjects = new List<WorldObject>();
        foreach (WorldObject obj in nearbyObjects)
        {
            if (obj.player && obj.player.sides != player.sides)
            {
                enemyObjects.Add(obj);
            }
        }
        // With no enemies in range every drone's target is cleared, sending its DroneProtocol back
        // to orbiting the hub.
        if (enemyObjects.Count == 0)
        {
            for (int i = 0; i < drones.Count; i++)
            {
                drones[i].target = null;
            }
        }
        else
        {
            // A drone keeps its target while it is valid and still in range; otherwise it gets a
            // random enemy, so drones can spread over several enemies.
            foreach (MiniGunDrone dr in drones)
            {
                if (!dr.CheckTarget() || !enemyObjects.Contains(dr.target))
                    dr.SetTarget(enemyObjects[Random.Range(0, enemyObjects.Count)]);
            }
        }
    }

    /// <summary>
    /// Gives every drone the same target, replacing whatever each had chosen.
    /// </summary>
    protected override void BeginAttack(WorldObject aimtarget)
    {
        for (int i = 0; i < drones.Count; i++)
        {
            drones[i].SetTarget(aimtarget);
        }
    }
}

/// <summary>
/// Drone that circles its DroneHub while idle, closes in on a target when it has one, and fires
/// with the hub's offense values, modifiers and fire delay.
/// </summary>
public class MiniGunDrone : MonoBehaviour
{
    public WorldObject target;
    public DroneHub droneHost;
    public Transform self;

    public float moveSpeed;
    protected List<WorldObject> nearbyObjects;
    protected List<WorldObject> enemyObjects;
    Vector3 randomOffset;
    public float fireRange = 8f;
    /// <summary>
    /// Squared fire distance checked in FireRoutine; 64 is the default fireRange of 8 squared and
    /// is not recalculated from fireRange, which ChainAttack uses as its search radius.
    /// </summary>
    float fireRangeSqrt = 64f;
    WaitForSeconds distCheck = new WaitForSeconds(0.3f);
    bool fireProtocol;
    AudioSource source;
    Vector3 sphereOfset, locdifference, landingSpot;
    Vector3 d;
    /// <summary>
    /// Copy of target.reUseCounter taken in SetTarget; CheckTarget drops the target once the two
    /// differ.
    /// </summary>
    int targetReuseCounter;

    WaitForSeconds gunLineDuration = new WaitForSeconds(0.1f);
    int vertexCount = 2;
    WorldObject[] chainTargets;
    LineRenderer gunLine;

    void Awake()
    {
        self = this.transform;
        source = GetComponent<AudioSource>();
        gunLine = GetComponent<LineRenderer>();
    }

    void OnEnable()
    {
        // Orbit point relative to the hub, drawn anew on each enable: 2 units up and within 3
        // units on x and z.
        randomOffset = new Vector3(Random.Range(-3f, 3f), 2, Random.Range(-3f, 3f));
        StartCoroutine(DroneProtocol());
    }

    IEnumerator DroneProtocol()
    {
        // The drone counts as near the hub within this squared 3D distance. Example: offset
        // (3,2,-3) gives 9+9+25 = 43, about 6.6 units; beyond that it moves in half-second bursts
        // toward the orbit point, otherwise it circles the hub for 0.3 seconds, rechecking the
        // target between steps.
        float rotateRadiusSqrt = randomOffset.x * randomOffset.x + randomOffset.z * randomOffset.z + 25f;
        while (true)
        {
            while (!CheckTarget())
            {
                while (!CheckTarget() && Vector3.SqrMagnitude(self.position - droneHost.self.position) > rotateRadiusSqrt)
                {
                    yield return StartCoroutine(MovetoOrbitPoint());
                }
                yield return StartCoroutine(RotateAround());
            }
            // fireProtocol keeps to one FireRoutine at a time; firing runs alongside the movement,
            // which picks a new spot near the target every 1 to 2 seconds.
            if (!fireProtocol)
                StartCoroutine(FireRoutine());
            yield return StartCoroutine(MovetoTargetPoint());
        }
    }

    public bool CheckTarget()
    {
        // Clears a target whose reuse counter changed or that is dead, so callers see a stale
        // target as none.
        if (!target) return false;
        if (target.reUseCounter != targetReuseCounter || target.dead)
        {
            target = null;
            return false;
        }
        return true;
    }
    /// <summary>
    /// targe must not be null, since its reUseCounter is read.
    /// </summary>
    public void SetTarget(WorldObject targe)
    {
        target = targe;
        targetReuseCounter = targe.reUseCounter;
    }

    IEnumerator MovetoOrbitPoint()
    {
        float timer = 0;
        while (timer < 0.5f)
        {
            self.position = Vector3.MoveTowards(self.position, droneHost.self.position + randomOffset, moveSpeed * Time.deltaTime);
            yield return null;
            timer += Time.deltaTime;
        }
    }

    IEnumerator RotateAround()
    {
        float timer = 0;
        while (timer < 0.3f)
        {
            // Circles the hub around world up at moveSpeed * 16 degrees per second; moveSpeed 5
            // gives 80.
            self.RotateAround(droneHost.self.position, Vector3.up, moveSpeed * Time.deltaTime * 16);
            yield return null;
            timer += Time.deltaTime;
        }
    }

    IEnumerator MovetoTargetPoint()
    {
        // A new random spot 2 units above and within 3 units of the target each call; only a null
        // target ends the move early, and turning uses the hub's currentOffense[13] as degrees per
        // second.
        Vector3 randomTargetOffset = new Vector3(Random.Range(-3f, 3f), 2, Random.Range(-3f, 3f));
        float timer = Random.Range(1f, 2f);
        while (timer > 0)
        {
            if (!target) yield break;
            self.position = Vector3.MoveTowards(self.position, target.self.position + randomTargetOffset, moveSpeed * Time.deltaTime);
            Quaternion aimRotation = Quaternion.LookRotation(target.self.position - self.position + new Vector3(0, 1, 0));
            self.rotation = Quaternion.RotateTowards(self.rotation, aimRotation, droneHost.currentOffense[13] * Time.deltaTime);
            yield return null;
            timer -= Time.deltaTime;
        }
    }

    /// <summary>
    /// Loops while target is set: in range it fires, shows the line for 0.1 seconds and waits the
    /// hub's fireCheck; out of range it rechecks every 0.3 seconds. fireProtocol clears once target
    /// becomes null so DroneProtocol can start it again.
    /// </summary>
    IEnumerator FireRoutine()
    {
        fireProtocol = true;
        while (target)
        {
            while (target && Vector3.SqrMagnitude(self.position - target.self.position) < fireRangeSqrt)
            {
                OpenFire();
                gunLine.enabled = true;
                gunLine.SetPosition(0, self.position);
                if (!target.shielded && !target.deflected)
                {
                    gunLine.SetPosition(1, target.transform.position);
                }
                else
                {
                    // landingSpot was just set by OpenFire for this shielded or deflected target.
                    gunLine.SetPosition(1, landingSpot);
                }
                yield return gunLineDuration;
                gunLine.enabled = false;
                yield return droneHost.fireCheck;
            }
            yield return distCheck;
        }
        fireProtocol = false;
    }

    /// <summary>
    /// Mirrors MachineGun.UseWeapon with the hub's stats, but always derives the shield impact
    /// point from sphereOffsets.
    /// </summary>
    void OpenFire()
    {
        source.Play();
        target.TakeDamage(droneHost.currentOffense, droneHost.offenseBool, droneHost.weaponOwner);
        if (droneHost.currentBool[23])
        {
            droneHost.SplashDMG(target);
        }
        if (target.shielded || target.deflected)
        {
            sphereOfset = target.sphereOffsets[UnityEngine.Random.Range(0, 9)];
            locdifference = target.self.position - self.position;
            if (locdifference.x >= 0) sphereOfset.x = -sphereOfset.x;
            if (locdifference.z >= 0) sphereOfset.z = -sphereOfset.z;
            landingSpot = target.self.position + sphereOfset;
            if (target.shielded)
            {
                target.shield.OnHit(landingSpot, 1);
            }
            if (target.deflected) target.deflector.OnHit(landingSpot, 1);
        }
        if (droneHost.currentBool[22])
        {
            ChainAttack();
        }
        if (droneHost.currentBool[22] && vertexCount > 2)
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
                        d = chainTargets[i - 1].self.position + droneHost.GenerateOffset(chainTargets[i - 1], chainTargets[i - 2].self.position);
                        if (chainTargets[i - 1].shielded) chainTargets[i - 1].shield.OnHit(d, 1);
                        if (chainTargets[i - 1].deflected) chainTargets[i - 1].deflector.OnHit(d, 1);
                        gunLine.SetPosition(i, d);
                    }
                }
            }
        }
    }

    void ChainAttack()
    {
        chainTargets = new WorldObject[(int)droneHost.currentMod[96] + 1];
        chainTargets[0] = target;
        vertexCount = 2;
        // Candidates come from one search of fireRange around the primary target; fewer than two
        // skip the chain.
        nearbyObjects = RTS.AIDetection.FindNearbyObjects(target.self.position, fireRange);
        enemyObjects = new List<WorldObject>();
        foreach (WorldObject obj in nearbyObjects)
        {
            if (obj.player.sides != droneHost.player.sides && obj.attackable)
            {
                enemyObjects.Add(obj);
            }
        }
        if (enemyObjects.Count <= 1)
        {
            vertexCount = 2;
            gunLine.SetVertexCount(2);
            return;
        }
        for (int i = 1; i < chainTargets.Length; i++)
        {
            // The previous hop is removed before the draw and added back after, so consecutive
            // hops differ yet the chain can revisit. Example: candidates [A,B,C] with A primary: i
            // = 1 draws from [B,C], say B, and the list becomes [B,C,A]; i = 2 draws from [C,A].
            enemyObjects.Remove(chainTargets[i - 1]);
            chainTargets[i] = enemyObjects[UnityEngine.Random.Range(0, enemyObjects.Count)];
            chainTargets[i].TakeDamage(droneHost.currentOffense, droneHost.offenseBool, droneHost.weaponOwner);
            if (droneHost.currentBool[23])
            {
                droneHost.SplashDMG(chainTargets[i]);
            }
            vertexCount++;
            enemyObjects.Add(chainTargets[i - 1]);
        }
        gunLine.SetVertexCount(vertexCount);
    }

    void OnDisable()
    {
        // Coroutines end here, so fireProtocol is reset or the next DroneProtocol would never
        // restart FireRoutine.
        StopAllCoroutines();
        fireProtocol = false;
    }
}
