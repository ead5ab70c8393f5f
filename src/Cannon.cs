/*
 * Cannon weapon that applies damage for each shot and spawns a pooled explosion, with a muzzle
 * light and a one-shot sound. UseWeapon hits the locked target. UseWeaponLoc fires at a location
 * only when DirectionRayCast returns false, and also starts the recoil. The explosion prefab is
 * registered with the FX pool in Awake so that later Explosion calls can draw from it.
 */
using UnityEngine;
using System.Collections;
using RTS;

public class Cannon : Weapons
{
    public Explosions explosion;
    Vector3 gt;

    protected override void Awake()
    {
        base.Awake();
        GameObjectList.current.InitializeFXPooling(explosion);
    }

    protected override void UseWeapon()
    {
        base.UseWeapon();

        target.TakeDamage(currentOffense,
            offenseBool,
            weaponOwner);

        // Unprotected targets explode one unit above their position. Shielded or deflected targets
        // explode at the raycast hit or at a generated offset point, and that same point drives
        // the shield and deflector hit effects.
        if (!target.shielded && !target.deflected)
            GameObjectList.current.Explosion(explosion, target.self.position + Vector3.up);
        else
        {
            if (hasHit)
                gt = hitSite;
            else
                gt = target.self.position + GenerateOffset(target,self.position);

            GameObjectList.current.Explosion(explosion, gt);

            if(target.shielded)
                target.shield.OnHit(gt);
            if(target.deflected)
                target.deflector.OnHit(gt);
        }

        // The light runs only when p is assigned and turns fireLight on for 0.2 s.
        if (p)
            StartCoroutine(FireLight(0.2f));
        if (source)
        {
            // Each shot gets a random volume, passed to PlayOneShot, and a random pitch set on the
            // source.
            var vol = UnityEngine.Random.Range(volLowRange, volHighRange);
            source.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);
            source.PlayOneShot(fire, vol);
        }
    }

    IEnumerator FireLight(float s)
    {
        fireLight.enabled = true;
        yield return new WaitForSeconds(s);
        fireLight.enabled = false;
    }

    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();    
        if (!DirectionRayCast())
        {
            GameObjectList.current.Explosion(explosion, hitSite + Vector3.up);
            if (p)
                StartCoroutine(FireLight(0.2f));
            if (source)
            {
                var vol = UnityEngine.Random.Range(volLowRange, volHighRange);
                source.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);
                source.PlayOneShot(fire, vol);
            }

            StartCoroutine(Recoil());
        }

    }
}
