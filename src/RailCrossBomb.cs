/*
 * Fires the rail-cross burst for 15 s on explosion, then dies.
 */
using UnityEngine;

public class RailCrossBomb : Bomb
{
	protected override void BombExplode()
	{
		base.BombExplode();
		unitAugmentations.railCross.StartBurst(15f, true);	
	}
}
