/*
 * Turns the bomb's explosion into a 30-radius, 100-second power zone that follows the bomb. It
 * also sends a stream of AI drops toward the mobile base, and the bomb destroys itself after the
 * last drop.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PowerZoneBomb : Bomb
{
	public PowerZone powerZone;
	int dropcount = 30;

	protected override void Awake()
	{
		base.Awake();
		// Each bomb creates its own power zone instance once, at Awake.
		powerZone = Instantiate(GameObjectList.current.unitAugmentations.powerZone).GetComponent<PowerZone>();
	}

	protected override void BombExplode()
	{
		base.BombExplode();
		powerZone.SetPowerZone(player, 30f, player.powerZoneMods, 100f);
		powerZone.SetFollow(this);
		StartCoroutine(RapidDrops());
	}

	public override void DeathEvent()
	{
		base.DeathEvent();
		if(powerZone.gameObject.activeInHierarchy)
			powerZone.ZoneEnd();
	}

	IEnumerator RapidDrops()
	{
		// The list must hold at least one type. The index wraps, so with 4 types the drops go 0,
		// 1, 2, 3, 0, and so on.
		List<ItemTypes> spawns = new List<ItemTypes>(AI.current.GenerateSpawnList(AI.current.unlockedTier + 5));   
		int i = 0;
		while (dropcount > 0)
		{ 
			// The map flags are cloned so each spawned unit gets its own flag array.
			WorldObject newUnit = AI.current.AddUnitWithDelay(spawns[i], RTS.ResourceManager.GenerateSpawnPoint(self.position, 30f), Quaternion.identity, 1f, GameManager.current.mapValues, (bool[])GameManager.current.mapBools.Clone());
			newUnit.baseBool[39] = true;
			newUnit.focusTar = MobileBase.current;
			i = (i + 1) % spawns.Count;
			dropcount --;			
			yield return GameObjectList.current.one;
		}
		DeathEvent();	
	}
}
