/*
 * A BeamGun that treats every target as being in front of the weapon.
 */
using UnityEngine;

public class ObeliskGun : BeamGun
{
	protected override bool TargetInFrontOfWeapon () {
		return true;
	}
}
