/*
 * Fires pooled sustained orbs that carry this gun's stats from the gun tip, with optional mirrored
 * side pairs, and handles location attacks the same way. SustainedOrb starts its movement and
 * damage pulses whenever it is enabled.
 */
using UnityEngine;

public class OrbGun : Weapons
{
    int estimateProjectileUse;

    protected override void OnEnable()
    {
        base.OnEnable();
        estimateProjectileUse = 1;
        // One orb plus a pair per currentMod[97], with no doubling; e.g. 2 gives 5.
        estimateProjectileUse += ((int)currentMod[97]) * 2;
        GameObjectList.current.UpdateProjectileUsers(Projectiles.Sustained_Orb, estimateProjectileUse);
    }

    protected override void UseWeapon()
    {
        base.UseWeapon();
        // Guarded, so the sound is skipped when source is not set.
        if (source)
        {
            source.volume = UnityEngine.Random.Range(volLowRange, volHighRange);
            source.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);
            source.Play();
        }

        Projectile clone = GameObjectList.current.GetPooledProjectiles(Projectiles.Sustained_Orb);
        clone.SetModifiers(currentOffense, offenseBool, weaponOwner, player);
        clone.ori = this;
        clone.self.position = gunTip.position;
        clone.self.rotation = gunTip.rotation;
        clone.gameObject.SetActive(true);
        if (currentMod[97] > 0)
        {
            AddiSpread((int)currentMod[97]);
        }
    }

    protected void AddiSpread(int adds)
    {
        for (int i = 0; i < adds; i++)
        {
            Projectile clone = GameObjectList.current.GetPooledProjectiles(Projectiles.Sustained_Orb);
            clone.SetModifiers(currentOffense, offenseBool, weaponOwner, player);
            clone.ori = this;
            clone.self.position = gunTip.position;
            clone.self.rotation = gunTip.rotation;
            // Pair i is turned plus and minus (10 + 10i) degrees in yaw, the same fan as the
            // missile cannon.
            clone.self.Rotate(0, (10 + 10 * i), 0);
            clone.gameObject.SetActive(true);

            Projectile cloneone = GameObjectList.current.GetPooledProjectiles(Projectiles.Sustained_Orb);
            cloneone.SetModifiers(currentOffense, offenseBool, weaponOwner, player);
            cloneone.ori = this;
            cloneone.self.position = gunTip.position;
            cloneone.self.rotation = gunTip.rotation;
            cloneone.self.Rotate(0, (-10 - 10 * i), 0);
            cloneone.gameObject.SetActive(true);
        }
    }

    protected override void OnDisable()
    {
        GameObjectList.current.projectileUsers[3] -= estimateProjectileUse;
        base.OnDisable();
    }

    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();
        // Location fire spawns the same orbs along the gun tip's facing, with no aim point of its
        // own.
        UseWeapon();
    }
}

public class SustainedOrb : Projectile
{
    AudioSource source;
    protected override void Awake()
    {
        base.Awake();
        source = GetComponent<AudioSource>();
    }

    void OnEnable()
    {
        size = 2;
        source.Play();
        // Drops the vertical part of the facing, so move has no y component even when the gun tip
        // is tilted.
        move = new Vector3(self.forward.x, 0, self.forward.z);
        StartCoroutine(MoveForward());
        // The pulse wait is rebuilt on every enable from dMGIntervals and set before DealDMG
        // starts.
        dmgPulse = new WaitForSeconds(dMGIntervals);
        StartCoroutine(DealDMG());
    }
}
