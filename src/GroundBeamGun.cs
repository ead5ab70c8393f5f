/*
 * Fires pooled GroundBeam projectiles that sweep across the aim point. Each beam starts on one
 * side of the aim point and travels to the other, offset along the perpendicular of the aim
 * direction. When directed, the aim point is the cursor clamped to range and dropped to y 0;
 * otherwise it is the target's position. Each unit of currentMod[97] adds a pair of beams shifted
 * forward and back along the aim direction.
 */
using UnityEngine;

public class GroundBeamGun : Weapons
{
    int estimateProjectileUse;
    Vector3 crossOffSet;
    Vector3 rangeDif;
    Vector3 targetPoint;
    protected override void OnEnable()
    {
        base.OnEnable();
        estimateProjectileUse = 1;
        // One centre beam plus two per pair; e.g. 2 gives 5 beams.
        estimateProjectileUse += ((int)currentMod[97]) * 2;
        GameObjectList.current.UpdateProjectileUsers(Projectiles.Ground_Beam, estimateProjectileUse);
    }
    protected override void UseWeapon()
    {
        
        base.UseWeapon();
        if (directed)
        {
            rangeDif = new Vector3(MobileBase.current.mousePos.x - self.position.x, 0, MobileBase.current.mousePos.z - self.position.z);

            // Compares squared lengths; e.g. range 10 with the cursor 12 away gives 144 > 100, so
            // the point is pulled in to 10 units along that direction.
            if (Vector3.SqrMagnitude(rangeDif) > currentOffense[(int)modOf.range] * currentOffense[(int)modOf.range])
            {
                rangeDif = rangeDif.normalized * currentOffense[(int)modOf.range];
                targetPoint = self.position + rangeDif;
                targetPoint.y = 0;
            }
            else
            {
                targetPoint = MobileBase.current.mousePos;
                targetPoint.y = 0;
            }

            // Crossing the flat aim vector with up gives a horizontal perpendicular of the same
            // length, so the sweep widens with aim distance.
            crossOffSet = Vector3.Cross(rangeDif, Vector3.up);
        }
        else
        {
            crossOffSet = Vector3.Cross(target.self.position-self.position, Vector3.up);
        }
        GenerateGroundBeam(crossOffSet);
        if ((int)currentMod[97] > 0)
        {
            // Pair i sits (i+1) half aim-lengths ahead and behind; e.g. with a 10-unit aim, pairs
            // shift by ±5 and then ±10.
            for (int i = 0; i < currentMod[97]; i++)
            {
                if (directed)
                {
                    GenerateGroundBeam(crossOffSet + rangeDif*.5f*(i+1));
                    GenerateGroundBeam(crossOffSet - rangeDif * .5f * (i + 1));
                }
                else
                {
                    GenerateGroundBeam(crossOffSet + (target.self.position - self.position) * .5f * (i + 1));
                    GenerateGroundBeam(crossOffSet - (target.self.position - self.position) * .5f * (i + 1));
                }
            }
        }
    }
    protected override void OnDisable()
    {
        // Subtracts estimateProjectileUse, the amount passed to UpdateProjectileUsers in OnEnable,
        // from projectileUsers[2].
        GameObjectList.current.projectileUsers[2] -= estimateProjectileUse;
        base.OnDisable();
    }
    void GenerateGroundBeam(Vector3 ofse)
    {
        // The cast requires the Ground_Beam pool to hand out GroundBeam components.
        GroundBeam just = (GroundBeam)GameObjectList.current.GetPooledProjectiles(Projectiles.Ground_Beam);
        just.SetModifiers(currentOffense, offenseBool, weaponOwner, player);
        if (directed)
        {
            // The beam runs from aim point + offset to aim point − offset, crossing the aim point
            // at its midpoint.
            just.endPoint = targetPoint-ofse;
        }
        else
        {
            just.endPoint = target.self.position-ofse;
        }
        // ori and the start position must be set before SetActive, because GroundBeam's OnEnable
        // starts MoveToPoint, whose first step runs at once and reads both.
        just.ori = this;
        if (directed)
        {
            just.self.position = targetPoint+ofse;
        }
        else
        {
            just.self.position = target.self.position + ofse;
        }

        just.gameObject.SetActive(true);
    }
    protected override void UseWeaponLoc()
    {
        base.UseWeaponLoc();
        UseWeapon();
    }
}
