/*
 * A timed burst turret. StartBurst sets a countdown and activates the object; OnEnable then copies
 * the owner's stats itself rather than calling the base setup, registers a projectile estimate and
 * starts FireBurst. FireBurst fires once per fireCheck wait and shows the remaining time on a pin
 * text until the countdown runs out. It then deactivates the object and can trigger the owner's
 * death.
 */
using UnityEngine;
using System.Collections;

public class EnergyBurst : Turret
{
    float burstTimer;
    bool dieOnEnd;

    protected override void OnEnable()
    {
        player = self.root.GetComponent<Player>();
        weaponOwner = GetComponentInParent<WorldObject>();
        baseMod = weaponOwner.baseMod;
        baseBool = weaponOwner.baseBool;
        System.Array.Copy(baseMod, currentMod, 129);
        System.Array.Copy(baseBool, currentBool, 65);
        UpdateValues();
        readyToFire = true;
        initialized = true;
        // Estimate is 50 plus 30 per unit of currentMod[97], doubled with chain; e.g. 2 gives 110,
        // or 220 with chain.
        estimateProjectileUse = 50;
        estimateProjectileUse += ((int)currentMod[97]) * 30;
        if (currentBool[(int)modOf.chain])
        {
            estimateProjectileUse *= 2;
        }
        GameObjectList.current.UpdateProjectileUsers(Projectiles.basic_projectile, estimateProjectileUse);
        StartCoroutine(FireBurst());
        FancyPinText();
    }
    IEnumerator FireBurst()
    {
        // The one-frame wait lets StartBurst finish, since it sets dieOnEnd only after SetActive
        // has already run OnEnable.
        yield return null;
        while (burstTimer > 0)
        {
            // timerCashe is indexed by hundredths of a second, so 9 seconds reads entry 900.
            fancyEffects.pinText.SetText(SPDatabase.current.timerCashe[(int)(burstTimer*100)]);
            UseWeapon();
            yield return fireCheck;
            // Each pass subtracts offSpd; e.g. timer 9 with offSpd 1 fires at 9, 8, …, 1, so nine
            // shots.
            burstTimer -= currentOffense[(int)modOf.offSpd];
        }
        fancyEffects.pinText.SetText(SPDatabase.current.timerCashe[0]);
        fancyEffects.pinText.EndText();
        gameObject.SetActive(false);
        // This still runs after SetActive(false) because there is no further yield before it.
        if (dieOnEnd)
        {
            weaponOwner.DeathEvent();
        }

    }
    public void StartBurst(float timer = 9, bool dieAfter = false)
    {
        burstTimer = timer;
        gameObject.SetActive(true);
        dieOnEnd = dieAfter;
    }
}
