/*
 * Launches pooled homing missiles from the gun tip, fanning extra mirrored pairs around the centre
 * shot, and reports to the projectile pool on enable an estimate of how many it may use, taking it
 * back on disable.
 */
using UnityEngine;
using System.Collections;

public class Misslecannon : Weapons
{
    protected int estimateProjectileUse;
    WaitForSeconds fireLightDuration = new WaitForSeconds(0.2f);

    protected override void OnEnable()
    {
        base.OnEnable();
        estimateProjectileUse = 1;
        // One missile plus a pair per currentMod[97], doubled when currentBool[22] is set; e.g. 2
        // gives 5, or 10 when doubled.
        estimateProjectileUse += ((int)currentMod[97]) * 2;
        if (currentBool[22]) estimateProjectileUse *= 2;
        GameObjectList.current.UpdateProjectileUsers(Projectiles.homing_missle, estimateProjectileUse);
    }

    protected override void UseWeapon()
    {
        base.UseWeapon();
        StartCoroutine(FireLight());

        Projectile clone = GameObjectList.current.GetPooledProjectiles(Projectiles.homing_missle);
        // Each missile gets this weapon's target and stats at launch; chain settings are added
        // only when currentBool[22] is on.
        clone.SetModifiers(target, currentOffense, offenseBool, weaponOwner, player);
        if (currentBool[22])
        {
            clone.chainAttack = true;
            clone.chainAttackCount = (int)currentMod[96];
        }
        clone.self.position = gunTip.position;
        clone.self.rotation = gunTip.rotation;
        clone.straight = true;
        clone.gameObject.SetActive(true);
        // currentMod[97] adds that many mirrored pairs besides the centre missile.
        if (currentMod[97] > 0)
        {
            AddiSpread((int)currentMod[97]);
        }
    }

    protected void AddiSpread(int adds)
    {
        for (int i = 0; i < adds; i++)
        {
            Projectile clone = GameObjectList.current.GetPooledProjectiles(Projectiles.homing_missle);
            clone.SetModifiers(target, currentOffense, offenseBool, weaponOwner, player);
            clone.self.position = gunTip.position;
            clone.self.rotation = gunTip.rotation;
            clone.straight = true;
            // Pair i turns plus and minus (10 + 10i) degrees in yaw: the first pair at 10, the
            // second at 20.
            clone.self.Rotate(0, (10 + 10 * i), 0);
            if (currentBool[22])
            {
                clone.chainAttack = true;
                clone.chainAttackCount = (int)currentMod[96];
            }
            clone.gameObject.SetActive(true);

            Projectile cloneone = GameObjectList.current.GetPooledProjectiles(Projectiles.homing_missle);
            cloneone.SetModifiers(target, currentOffense, offenseBool, weaponOwner, player);
            cloneone.self.position = gunTip.position;
            cloneone.self.rotation = gunTip.rotation;
            cloneone.straight = true;
            cloneone.self.Rotate(0, (-10 - 10 * i), 0);
            if (currentBool[22])
            {
                cloneone.chainAttack = true;
                cloneone.chainAttackCount = (int)currentMod[96];
            }
            cloneone.gameObject.SetActive(true);
        }
    }

    IEnumerator FireLight()
    {
        fireLight.enabled = true;
        yield return fireLightDuration;
        fireLight.enabled = false;
    }

    protected override void OnDisable()
    {
        // Subtracts the estimate computed at the last OnEnable.
        GameObjectList.current.projectileUsers[1] -= estimateProjectileUse;
        base.OnDisable();
    }
}
