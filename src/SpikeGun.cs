/*
 * Fires spikes by pulling pooled spike projectiles and spreading them around the weapon. Awake
 * builds 36 spawn offsets, and each shot takes the next offsets in turn. OnEnable adds an
 * estimated spike demand to the projectile pool's user count, and OnDisable subtracts that same
 * stored amount.
 */
using UnityEngine;

public class SpikeGun : Weapons
{
    private Vector3[] spikeOffset = new Vector3[36];
    private int spikePositionCount;
    private int estimateProjectileUse;
    public int spikeOffsetMulti = 4;

    protected override void Awake()
    {
        base.Awake();

        // The offsets form four mirrored blocks of the first 9 sphere offsets: 0–8 unchanged, 9–17
        // with x negated, 18–26 with z negated, and 27–35 with both negated.
        for (int i = 0; i < spikeOffset.Length; i++)
        {
            if (i < 9)
            {
                spikeOffset[i] = GameManager.sphereOffsets[i];
            }
            else if (i < 18)
            {
                spikeOffset[i] = GameManager.sphereOffsets[i - 9];
                spikeOffset[i].x *= -1;
            }
            else if (i < 27)
            {
                spikeOffset[i] = GameManager.sphereOffsets[i - 18];
                spikeOffset[i].z *= -1;
            }
            else
            {
                spikeOffset[i] = GameManager.sphereOffsets[i - 27];
                spikeOffset[i].x *= -1;
                spikeOffset[i].z *= -1;
            }
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();

        // Example: a more-projectile modifier of 2 gives 4 + 4 = 8, and the chain upgrade doubles
        // that to 16.
        estimateProjectileUse = 4;
        estimateProjectileUse += ((int)currentMod[(int)Enums.UpgradeTypesMod.spikeMoreProjectile]) * 2;
        if (currentBool[(int)Enums.UpgradeTypesBool.spikeChain])
        {
            estimateProjectileUse *= 2;
        }
        GameObjectList.current.UpdateProjectileUsers(Projectiles.Spike_Projectile, estimateProjectileUse);
    }

    protected override void UseWeapon()
    {
        base.UseWeapon();

        GenerateProjecctile();
        // Each shot spawns 1 + 2 × modifier spikes, so a modifier of 2 gives 5.
        if ((int)currentMod[(int)Enums.UpgradeTypesMod.spikeMoreProjectile] > 0)
        {
            for (int i = 0; i < currentMod[(int)Enums.UpgradeTypesMod.spikeMoreProjectile]; i++)
            {
                GenerateProjecctile();
                GenerateProjecctile();
            }
        }
    }

    private Vector3 ComputeSpikePosition()
    {
        Vector3 newLoc = self.position + spikeOffset[spikePositionCount] * spikeOffsetMulti;
        spikePositionCount++;
        // The index wraps from 35 back to 0 and carries over between shots, so the next spikes
        // keep taking new offsets.
        spikePositionCount = spikePositionCount > 35 ? 0: spikePositionCount;
        return newLoc;
    }

    private void GenerateProjecctile()
    {
        SpikeProjectile proj = (SpikeProjectile)GameObjectList.current.GetPooledProjectiles(Projectiles.Spike_Projectile);
        // Directed fire aims every spike at the mouse position. Otherwise the spike gets the
        // weapon's target.
        if (directed)
        {
            proj.SetLoc(MobileBase.current.mousePos, currentOffense, offenseBool, weaponOwner, this.player);
        }
        else
        {
            proj.SetModifiers(target, currentOffense, offenseBool, weaponOwner, this.player);
        }
        proj.rotateSpeed = currentOffense[(int)Enums.UpgradeTypesOffense.FireRate];
        if (currentBool[(int)Enums.UpgradeTypesBool.spikeChain])
        {
            proj.chainAttack = true;
            proj.chainAttackCount = (int)currentMod[(int)Enums.UpgradeTypesMod.spikeChainCount];
        }
        // Position, rotation and aim data are set before SetActive, because the projectile's
        // OnEnable chooses its coroutine from target and measures its aim from its own position.
        proj.self.position = ComputeSpikePosition();
        proj.self.rotation = self.rotation;
        proj.gameObject.SetActive(true);
    }

    protected override void OnDisable()
    {
        // This subtracts the amount stored at enable, keeping the pool's count balanced even if
        // the modifiers have changed since.
        GameObjectList.current.projectileUsers[(int)Projectiles.Spike_Projectile] -= estimateProjectileUse;
        base.OnDisable();
    }

    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();

        UseWeapon();
    }
}
