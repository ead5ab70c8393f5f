/*
 * A pooled spike that hovers for suspensionTime seconds while turning toward either its target or
 * a fixed location, then flies forward along its facing. OnEnable picks the mode by whether a
 * target is set, so SetLoc or the target must be assigned before activation.
 */
using UnityEngine;
using System.Collections;

public class SpikeProjectile : CollidingProjectiles
{
    public float rotateSpeed = 1f;
    public float suspensionTime = 3f;
    private AudioSource source;
    private Vector3 tarloc;

    protected override void Awake()
    {
        base.Awake();
        source = GetComponent<AudioSource>();
    }

    void OnEnable()
    {
        if (target)
        {
            StartCoroutine(AimAndShoot());
        }
        else
        {
            StartCoroutine(TurnAndShoot());
        }
        source.Play();
    }

    IEnumerator AimAndShoot()
    {
        float timer = 0f;
        while (timer < suspensionTime)
        {
            if (CheckTarget()) //If target is empty then the spike will just shoot
            {
                // The aim point is one unit above the target's position.
                Quaternion aimRotation = Quaternion.LookRotation(target.self.position - self.position + new Vector3(0f, 1f, 0f));
                // RotateTowards limits the turn to rotateSpeed degrees per second. With
                // rotateSpeed 60 and a 3-second suspension, the spike can turn at most 180°.
                self.rotation = Quaternion.RotateTowards(self.rotation, aimRotation, rotateSpeed * Time.deltaTime);
            }

            yield return null;
            timer += Time.deltaTime;
        }
        move = self.forward;
        StartCoroutine(MoveForward());
    }

    IEnumerator TurnAndShoot()
    {
        // The location is fixed, so the aim rotation is computed only once, from the position the
        // spike has at activation.
        Quaternion aimRotation = Quaternion.LookRotation(tarloc - self.position);
        float timer = 0f;
        while (timer < suspensionTime)
        {
            self.rotation = Quaternion.RotateTowards(self.rotation, aimRotation, rotateSpeed * Time.deltaTime);

            yield return null;
            timer += Time.deltaTime;
        }
        move = self.forward;
        StartCoroutine(MoveForward());
    }

    public void SetLoc(Vector3 tar, float[] uDMG, bool[] thi, WorldObject wOwner, Player bulletFaction)
    {
        // The projectile's range is 1.2 times the weapon range. Example: a weapon range of 10
        // gives 12.
        range = 1.2f * uDMG[(int)Enums.UpgradeTypesOffense.Range];
        reach = range;
        atkP = thi;
        dMG = uDMG;
        tarloc = tar;
        bulletShooter = wOwner;
        bulletcreater = bulletFaction;
        bulletShooterCounter = wOwner.reUseCounter;
    }
}
