/*
 * Runs a timed bomb building. On enable it picks a countdown material by the owner's faction,
 * tints the frame, counts the player's bombs and starts a countdown that shrinks a shader progress
 * value to zero and then explodes. The countingDown flag separates dying before detonation from
 * after it, and each case clears a different badge for enemy-side bombs.
 */
using UnityEngine;
using System.Collections;

public class Bomb : Building
{
	public Renderer bombCountDown;
	public Renderer bombFrame;
	public Material[] countDownMat;
	public UnitAugmentations unitAugmentations;
	bool countingDown;

	protected override void OnEnable()
	{
		base.OnEnable();
		switch (player.faction)
		{
			case Factions.Empire:bombCountDown.sharedMaterial = countDownMat[0];break;
			case Factions.Federation:bombCountDown.sharedMaterial = countDownMat[1];break;
			case Factions.Union:bombCountDown.sharedMaterial = countDownMat[2];break;
		}
		bombFrame.material.color = player.teamColor;
		StartCoroutine(BombCountDown());
		countingDown = true;
		player.bombCount ++;
	}

	IEnumerator BombCountDown()
	{
		// Progress runs from 1 down to 0; with a 10 s fuse, 5 s left gives 5 × 0.1 = 0.5.
		float timeInverse = 1f / fuseTimeRemain;
		bombCountDown.gameObject.SetActive(true);
		while (fuseTimeRemain > 0f)
		{
			bombCountDown.material.SetFloat("_Progress", fuseTimeRemain * timeInverse);
			fuseTimeRemain -= Time.deltaTime;
			yield return null;
		}

		bombCountDown.gameObject.SetActive(false);
		BombExplode();
	}

	public override void DeathEvent()
	{
		if(countingDown && player.sides != Human.current.sides)
			GameManager.current.badges[504] = false;
		base.DeathEvent();
	}

	/// <summary>
	/// The base explosion only clears state and a badge; derived bombs call it first and then add
	/// their effect.
	/// </summary>
	protected virtual void BombExplode()
	{
		countingDown = false;
		if(player.sides != Human.current.sides)
			GameManager.current.badges[503] = false;
	}
}
