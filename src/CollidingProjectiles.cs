/*
 * Projectile that reacts to trigger contacts. A layer-9 collider ends it with an impact effect. An
 * enemy unit takes damage, then either ends the shot or, while chain hops remain, sends it on to
 * another enemy. MoveForward moves it along move until range runs out. ChainAttack rewrites the
 * direction, range and hop counter, so the same MoveForward loop carries on toward the new enemy.
 */
using RTS;
using System.Collections;
using UnityEngine;

public class CollidingProjectiles : Projectile
{
    protected virtual void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 9)
        {
            GameObjectList.current.Explosion(impactFX, self.position, self.rotation);
            gameObject.SetActive(false);
        }
        else
        {
            // A mismatch with the shooter's reUseCounter means the shooter object was reused, so
            // it is dropped: damage is then credited to no shooter and splash is skipped.
            if (bulletShooter && bulletShooterCounter != bulletShooter.reUseCounter)//弾シューターが消えたら消す　特殊効果も消す
                bulletShooter = null;

            var unit = other.GetComponent<WorldObject>();

            if (unit)
                if (unit.attackable)
                    if (unit.player.sides != bulletcreater.sides && !unit.dead && unit != chainedFrom)
                    {
                        // The chain step runs before damage; ChainAttack may deactivate the
                        // projectile when no enemy is near, but the rest of this hit still runs.
                        if (chainAttack && chainAttackCount > 0)
                            ChainAttack(unit);
                        else
                            gameObject.SetActive(false);

                        unit.TakeDamage(dMG, atkP, bulletShooter);
                        if (bulletShooter)
                            if(atkP[6])
                            ori.SplashDMG(unit);

                        GameObjectList.current.Explosion(impactFX, self.position, self.rotation);

                        if (unit.shielded)
                            unit.shield.OnHit(unit.self.position + GenerateOffset(unit,self.position));

                        if (unit.deflected)
                            unit.deflector.OnHit(unit.self.position + GenerateOffset(unit, self.position));
                    }
        }
    }

    /// <summary>
    /// Picks a random attackable enemy within reach, other than the unit just hit, and turns the
    /// projectile toward it with range reset to reach.
    /// </summary>
    public void ChainAttack(WorldObject exclude)
    {
        nearbyObjects = RTS.AIDetection.FindNearbyObjects(self.position, reach);
        if (nearbyObjects.Contains(exclude))
            nearbyObjects.Remove(exclude);
        var enemyObjects = new System.Collections.Generic.List<WorldObject>();

        foreach (var j in nearbyObjects)
            if (j.player.sides != bulletcreater.sides && j.attackable)
                enemyObjects.Add(j);

        if (enemyObjects.Count > 0)
        {
            target = enemyObjects[UnityEngine.Random.Range(0, enemyObjects.Count)];
            targetReuseCounter = target.reUseCounter;
            Vector3 direction = target.self.position - self.position;
            Quaternion lookRotation = Quaternion.LookRotation(direction);
            self.rotation = lookRotation;
            move = self.forward;
            range = reach;
            // Each redirect uses up one hop.
            chainAttackCount--;
            SetChainedFrom(exclude);
        }
        else
            gameObject.SetActive(false);
    }

    /// <summary>
    /// Each frame, velocity times frame time is taken off range and moved along move; for example,
    /// velocity 50 at 0.02 s moves 1 unit. At zero range the projectile deactivates and leaves an
    /// impact effect.
    /// </summary>
    protected override IEnumerator MoveForward()
    {
        while (range > 0)
        {
            var positionChange = Time.deltaTime * velocity;

            range -= positionChange;
            self.position += positionChange * move;
            yield return null;
        }
        gameObject.SetActive(false);
        GameObjectList.current.Explosion(impactFX, self.position, self.rotation);
    }

}
