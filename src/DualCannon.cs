/*
 * Two-barrel cannon that alternates barrels on each shot; left picks the muzzle particles, the
 * light and the recoiling barrel. FireWeapon fires, flips left and then waits, using one_half
 * after the shot that set left and fireCheck after the other, before setting readyToFire again.
 * The second barrel keeps its own recoil state in recoilStats2.
 */
using RTS;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class DualCannon : Weapons
{
    public RecoilManager recoilStats2;
    public Explosions explosion;
    public Light fireLight2;
    public ParticleSystem p2;
    bool left;
    Vector3 gt;

    protected override void Awake()
    {
        base.Awake();
        GameObjectList.current.InitializeFXPooling(explosion);
        // Records the second barrel's rest z so that Recoil2 knows where to return.
        recoilStats2.originSpot = recoilStats2.recoilEntity.localPosition.z;
    }

    protected override void UseWeapon()
    {
        base.UseWeapon();

        target.TakeDamage(currentOffense, 
            offenseBool,
            weaponOwner);

        // Unprotected targets explode one unit above their position; otherwise the explosion and
        // the shield and deflector effects share one point, taken from the raycast hit or a
        // generated offset.
        if (!target.shielded && !target.deflected)
            GameObjectList.current.Explosion(explosion, target.self.position + Vector3.up);
        else
        {
            if (hasHit)
                gt = hitSite;
            else
                gt = target.self.position + GenerateOffset(target, self.position);

            GameObjectList.current.Explosion(explosion, gt);
            if (target.shielded)
                target.shield.OnHit(gt);
            if (target.deflected)
                target.deflector.OnHit(gt);
        }

        // The wait is a WaitForSeconds held by GameObjectList, reused instead of created per shot.
        StartCoroutine(FireLight(GameObjectList.current.one_fourth));
        if (source)
        {
            var vol = UnityEngine.Random.Range(volLowRange, volHighRange);
            source.pitch = UnityEngine.Random.Range(lowPitchRange, highPitchRange);
            source.PlayOneShot(fire, vol);
        }
    }

    IEnumerator FireLight(WaitForSeconds s)
    {
        // The flag picks the barrel before FireWeapon flips it, so the light that goes on is the
        // one that goes off.
        Light l = left ? fireLight : fireLight2;
        l.enabled = true;

        yield return s;

        l.enabled = false;
    }

    protected override void MuzzleEffect()
    {
        // Stop followed by Play restarts the chosen barrel's particles even if they are still
        // emitting.
        if (left)
        {
            p.Stop();
            p.Play();
        }
        else
        {
            p2.Stop();
            p2.Play();
        }

    }


    protected override IEnumerator FireWeapon()
    {        
        // Clearing readyToFire blocks further shots until the wait below ends.
        readyToFire = false;
        UseWeapon();

        // Example: with left false, the shot fires, left becomes true and the wait is one_half; on
        // the next shot, left becomes false and the wait is fireCheck.
        if (!left)
        {
            left = true;
            yield return GameObjectList.current.one_half;
            readyToFire = true;
        }
        else
        {
            left = false;
            yield return fireCheck;
            readyToFire = true;
        }
    }

    protected override void RecoilFunc()
    {
        // When left is true the base recoil runs; otherwise Recoil2 moves the second barrel.
        if(left)
            base.RecoilFunc();
        else
            StartCoroutine(Recoil2());
    }


    protected IEnumerator Recoil2()
    {
        //Recoil
        recoilStats2.recoiling = true;
        // Pushes the barrel back along local z at recoilSpeed until it is recoilStrength behind
        // originSpot.
        while (recoilStats2.recoilEntity.localPosition.z > recoilStats2.originSpot - recoilStats2.recoilStrength)
        {
            recoilStats2.recoilEntity.localPosition = new Vector3(recoilStats2.recoilEntity.localPosition.x, recoilStats2.recoilEntity.localPosition.y, recoilStats2.recoilEntity.localPosition.z - recoilStats2.recoilSpeed * Time.deltaTime);
            yield return null;
        }

        //Return
        recoilStats2.recoiling = false;
        // recoiling was cleared above, so a new recoil that sets it again ends this return loop
        // rather than both moving the barrel.
        while (recoilStats2.recoilEntity.localPosition.z < recoilStats2.originSpot)
        {
            //Cancel
            if (recoilStats2.recoiling)
                yield break;

            recoilStats2.recoilEntity.localPosition = new Vector3(recoilStats2.recoilEntity.localPosition.x, recoilStats2.recoilEntity.localPosition.y, recoilStats2.recoilEntity.localPosition.z + recoilStats2.returnSpeed * Time.deltaTime);
            yield return null;
        }
    }

}
