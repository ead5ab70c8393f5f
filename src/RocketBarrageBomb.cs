/*
 * Fires the owner's rocket barrage for 15 s on explosion, then dies.
 */
using UnityEngine;

public class RocketBarrageBomb : Bomb
{
	protected override void BombExplode()
	{
		base.BombExplode();
		unitAugmentations.rocketBarrage.StartBurst(15f, true);					
	}
}
