/*
 * A pooled projectile. SetModifiers stores its damage, flags, shooter and faction, and sets its
 * range. MoveForward travels until that range is used up and then deactivates the object. DealDMG
 * repeatedly damages every enemy inside a sphere. OnDisable stops the coroutines and clears the
 * references so the instance can be reused. reUseCounter snapshots let it detect a target or
 * shooter that was recycled after firing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Projectile : MonoBehaviour
{
    public float velocity = 4f;
    public float[] dMG;
    public bool[] atkP;
    public Player bulletcreater;
    public bool chainAttack = false;
    public int chainAttackCount = 0;
    public WorldObject chainedFrom;
    public WorldObject bulletShooter;
    public Projectiles projType;
    public WorldObject target;
    public Weapons ori;
    public Explosions impactFX;
    public float dMGIntervals;
    public bool straight;
    public bool altColor;
    protected float range = 1f;
    protected float reach;
    protected Vector3 move;
    public Transform self;
    protected List<WorldObject> nearbyObjects;
    protected WaitForSeconds dmgPulse;
    protected float offset = 0.5f;
    public float size;
    protected int targetReuseCounter;
    protected int bulletShooterCounter;
    protected ParticleSystem[] particles;
    
    
    protected virtual void Awake(){
        GameObjectList.current.InitializeFXPooling(impactFX);
    }

    public void SetModifiers(WorldObject tar , float[] uDMG, bool[] thi , WorldObject wOwner, Player bulletFaction)
    {
        // Travel distance is 1.2 times uDMG[14], so 10 gives 12 world units. reach keeps this
        // starting value.
        range = 1.2f * uDMG[14];
        target = tar;
        reach = range;
        atkP = thi;
        // CheckTarget compares this snapshot with the target's reUseCounter and drops a target
        // that has since been recycled.
        targetReuseCounter = tar.reUseCounter;
        dMG = uDMG;
        bulletShooter = wOwner;
        bulletcreater = bulletFaction;
        bulletShooterCounter = wOwner.reUseCounter;
    }

    /// <summary>
    /// In this overload, target and targetReuseCounter keep their old values, which after OnDisable
    /// means target is null.
    /// </summary>
    public void SetModifiers(float[] uDMG, bool[] pro, WorldObject wOwner, Player bulletFaction)
    {
        range = 1.2f * uDMG[14];
        atkP = pro;
        reach = range;
        dMG = uDMG;
        bulletShooter = wOwner;
        bulletcreater = bulletFaction;
        bulletShooterCounter = wOwner.reUseCounter;
    }
    public void SetChainedFrom(WorldObject origin)
    {
        chainedFrom = origin;
    }

    public void ChainAttackCount(int num){
        chainAttackCount = num;
    }

    protected Vector3 GenerateOffset(WorldObject ta , Vector3 sourc)
    {
        // Picks one of sphereOffsets 0 to 8, since the integer Random.Range excludes its maximum.
        // The sign of x or z is flipped when the target lies at or beyond the source on that axis.
        Vector3 grabI = ta.sphereOffsets[Random.Range(0,9)];
        if((ta.self.position - sourc).x>=0)
        {
            grabI.x = -grabI.x;
        }
        if((ta.self.position - sourc).z>=0)
        {
            grabI.z = -grabI.z;
        }

        return grabI;
    }

    protected virtual IEnumerator MoveForward(){

        // Distance is used up frame by frame at velocity units per second. move is not normalized
        // here, so its length scales each step.
        while(range > 0f){
            float positionChange = Time.deltaTime * velocity;
            range-=positionChange;

            self.position += positionChange * move;
            yield return null;
        }
        // Deactivating the object triggers OnDisable, which stops this coroutine and resets the
        // fields.
        gameObject.SetActive(false);
    }

    protected IEnumerator DealDMG(){
        while(true)
        {   
            // If the shooter was recycled after firing, damage is credited to no one rather than
            // to the object now reusing it.
            if(bulletShooter && bulletShooterCounter != bulletShooter.reUseCounter)
            {
                bulletShooter = null;
            }

            // The sphere sits at height offset with radius size plus a quarter of dMG[16], so size
            // 1 and dMG[16] of 4 give radius 2. Each pulse hits every enemy inside, so the same
            // target can be damaged repeatedly.
            Collider[] hitColliders = Physics.OverlapSphere(new Vector3(self.position.x,offset, self.position.z), size + 0.25f * dMG[16], GameManager.unitMask);
            foreach(Collider hitcollider in hitColliders)
            {
                WorldObject hit = hitcollider.GetComponent<WorldObject>();
                if(hit)
                {
                    if(hit.attackable && hit.player.sides != bulletcreater.sides && !hit.dead)
                    {
                        hit.TakeDamage(dMG, atkP, bulletShooter);
                        if(hit.shielded)
                        {
                            hit.shield.OnHit(hit.self.position + GenerateOffset(hit , self.position) , 1f);
                        }
                        if(hit.deflected)
                        {
                            hit.deflector.OnHit(hit.self.position + GenerateOffset(hit , self.position) , 1f);
                        }
                    }
                }
            }
            // dmgPulse sets the gap between passes; the loop ends only when the coroutine is
            // stopped.
            yield return dmgPulse;
        }
    }

    protected virtual void OnDisable(){
        StopAllCoroutines();
        bulletcreater = null;    
        chainAttack = false;
        chainAttackCount = 0;
        chainedFrom = null;
        bulletShooter  = null;
        target = null;
        ori = null;
        straight = false;
    }

    protected bool CheckTarget()
    {
        if(!target)
        {
            return false;
        }

        if(target.dead || target.reUseCounter != targetReuseCounter)
        {
            target = null;
            return false;
        }
        
        // A live, unrecycled target counts only if LogicalPosition accepts its current position.
        return RTS.ResourceManager.LogicalPosition(target.self.position);
    }
    
}
