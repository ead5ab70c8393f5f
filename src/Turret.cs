/*
 * Defines an energy projectile, an empty TurretProjectile subclass and Turret, the basic
 * projectile weapon. EnergyProjectile flies along its facing at enable time and takes its particle
 * colour from its creator's team. Turret fires one pooled projectile from the gun tip per
 * UseWeapon, plus a fanned pair for each unit of currentMod[97]. Chain settings are copied onto
 * each shot when the chain flag is set. Muzzle flash copies are built in Awake and reused
 * round-robin.
 */
using UnityEngine;
using System.Collections;

public class EnergyProjectile : CollidingProjectiles
{
    protected override void Awake()
    {
        base.Awake();
        particles = GetComponentsInChildren<ParticleSystem>();
    }
    void OnEnable()
    {
        // The flight direction is read from the facing at enable time, so the rotation must be set
        // before activation.
        move = self.forward;
        StartCoroutine(MoveForward());
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].startColor = bulletcreater.teamColor;
        }
    }
}

public class Turret : Weapons
{
    ParticleController[] mussleArray;
    Transform[] mussleTrans;
    public int mussleCount = 6;
    protected int estimateProjectileUse = 1;

    protected override void Awake()
    {
        base.Awake();
        if (directedMussleFire)
        {
            mussleArray = new ParticleController[mussleCount];
            mussleTrans = new Transform[mussleCount];
            for (int i = 0; i < mussleArray.Length; i++)
            {
                // Separate instances let overlapping shots each show a flash instead of restarting
                // one effect.
                mussleArray[i] = Instantiate<GameObject>(directedMussleFire.gameObject).GetComponent<ParticleController>();
                mussleTrans[i] = mussleArray[i].transform;
            }

            // After sizing the arrays, mussleCount is reused as the next flash slot, starting at
            // 0.
            mussleCount = 0;
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        estimateProjectileUse = 1;
        // One plus two per pair, doubled with chain; e.g. 2 gives 5, or 10 with chain.
        estimateProjectileUse += ((int)currentMod[97])*2;
        if (currentBool[(int)modOf.chain])
        {
            estimateProjectileUse *= 2;
        }
        GameObjectList.current.UpdateProjectileUsers(Projectiles.basic_projectile, estimateProjectileUse);
        if (directedMussleFire)
        {
            for (int i = 0; i < mussleArray.Length; i++)
            {
                mussleArray[i].SetColor(player.teamColor);
            }
        }
    }
    protected override void UseWeapon()
    {
        base.UseWeapon();

        source.volume = Random.Range(volLowRange, volHighRange);
        source.pitch = Random.Range(lowPitchRange, highPitchRange);
        source.Play();
        if (directedMussleFire&&SPDatabase.current.playerSetting.particlesFX)
        {
            mussleTrans[mussleCount].position = gunTip.position;
            mussleTrans[mussleCount].rotation = gunTip.rotation;
            mussleArray[mussleCount].Play();
            // Wraps round-robin; with 6 copies, slot 5 is followed by slot 0.
            mussleCount = (mussleCount+1)% mussleArray.Length;
        }
        // Lights the fire light for .2 seconds; FireLight does nothing when no light is assigned.
        StartCoroutine(FireLight(.2f));
        Projectile flycast = GameObjectList.current.GetPooledProjectiles(Projectiles.basic_projectile);
        flycast.SetModifiers(currentOffense, offenseBool, weaponOwner, player);
        if (currentBool[(int)modOf.chain])
        {
            flycast.chainAttack = true;
            flycast.chainAttackCount = (int)currentMod[96];
        }
        flycast.self.position = gunTip.position;
        flycast.self.rotation = gunTip.rotation;
        flycast.gameObject.SetActive(true);
        if ((int)currentMod[97]>0)
        {
            AddiSpread((int)currentMod[97]);
        }
    }
    protected void AddiSpread(int adds)
    {
        for (int i = 0; i < adds; i++)
        {
            Projectile flycast = GameObjectList.current.GetPooledProjectiles(Projectiles.basic_projectile);
            flycast.SetModifiers(currentOffense, offenseBool, weaponOwner, player);
            if (currentBool[(int)modOf.chain])
            {
                flycast.chainAttack = true;
                flycast.chainAttackCount = (int)currentMod[96];
            }
            flycast.self.position = gunTip.position;
            flycast.self.rotation = gunTip.rotation;
            // Pair i yaws by ±(10+10i)°; e.g. adds 2 gives 10°, −10°, 20° and −20°, five shots
            // with the centre one.
            flycast.self.Rotate(0, 10+10*i, 0);
            flycast.gameObject.SetActive(true);
            Projectile flycastton = GameObjectList.current.GetPooledProjectiles(Projectiles.basic_projectile);
            flycastton.SetModifiers(currentOffense, offenseBool, weaponOwner, player);
            if (currentBool[(int)modOf.chain])
            {
                flycastton.chainAttack = true;
                flycastton.chainAttackCount = (int)currentMod[96];
            }
            flycastton.self.position = gunTip.position;
            flycastton.self.rotation = gunTip.rotation;
            flycastton.self.Rotate(0, -10 - 10 * i, 0);
            flycastton.gameObject.SetActive(true);
        }
    }


    IEnumerator FireLight(float s)
    {
        if (!fireLight)
            yield break;

        fireLight.enabled = true;
        yield return new WaitForSeconds(s);
        fireLight.enabled = false;
    }
    protected override void OnDisable()
    {
        // Subtracts estimateProjectileUse, the amount passed to UpdateProjectileUsers in OnEnable,
        // from projectileUsers[0].
        GameObjectList.current.projectileUsers[0] -= estimateProjectileUse;
        base.OnDisable();
    }
    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();
        UseWeapon();
    }
}
public class TurretProjectile : CollidingProjectiles
{

}
