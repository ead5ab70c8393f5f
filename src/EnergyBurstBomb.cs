/*
 * Fires the energy burst for 15 s on explosion, then dies.
 */
using UnityEngine;

public class EnergyBurstBomb : Bomb
{
	protected override void BombExplode()
	{
		base.BombExplode();
		unitAugmentations.energyBurst.StartBurst(15f, true);	
	}
}
