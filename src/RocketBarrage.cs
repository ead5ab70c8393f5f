/*
 * Runs a homing-missile burst weapon that is usually owned by a bomb. On enable it copies the
 * owner's mods and flags, reserves pooled missiles and starts a coroutine. That coroutine fires
 * once per fire check, takes currentOffense[15] from the timer for each shot, shows the remaining
 * time, and then turns the weapon off and can kill the owner.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RocketBarrage : Misslecannon
{
	float burstTimer;
	bool dieOnEnd;

	protected override void OnEnable()
	{
		player = self.root.GetComponent<Player>();
		weaponOwner = GetComponentInParent<WorldObject>();
		baseMod = weaponOwner.baseMod;
		baseBool = weaponOwner.baseBool;
		// Copies 129 mod values and 65 flags, so both the owner and current arrays must hold at
		// least that many.
		System.Array.Copy(baseMod, currentMod, 129);
		System.Array.Copy(baseBool, currentBool, 65);
		UpdateValues();
		readyToFire = true;
		initialized = true;
		estimateProjectileUse = 10;
		// The estimate is 10 plus 3 per point of mod 97, and doubles when flag 22 is set. For
		// example, mod 97 = 2 gives 16, or 32 with the flag.
		estimateProjectileUse += (int)currentMod[97] * 3;
		if(currentBool[22])
			estimateProjectileUse *= 2;
		GameObjectList.current.UpdateProjectileUsers(Projectiles.homing_missle, estimateProjectileUse);
		StartCoroutine(FireBurst());
        FancyPinText();
	}

	IEnumerator FireBurst()
	{
		// Skips a frame so StartBurst can finish setting dieOnEnd after SetActive has triggered
		// OnEnable.
		yield return null;
		while(burstTimer > 0)
		{
            // The cache index is hundredths of a second, so 9.5 s reads entry 950.
            fancyEffects.pinText.SetText(SPDatabase.current.timerCashe[(int)(burstTimer * 100f)]);
            UseWeapon();
            yield return fireCheck;
            burstTimer -= currentOffense[15];
		}
        fancyEffects.pinText.SetText(SPDatabase.current.timerCashe[0]);
        fancyEffects.pinText.EndText();
        fancyEffects.glowRim.EndRim();
		gameObject.SetActive(false);
		if(dieOnEnd)
			weaponOwner.DeathEvent();
	}

	protected override void UseWeapon()
	{
        nearbyObjects = RTS.AIDetection.FindNearbyObjects(self.position, currentOffense[14]);
        enemyObjects.Clear();
        foreach (WorldObject item in nearbyObjects)
        {
            if(item.player && item.player.sides != player.sides)
                enemyObjects.Add(item);
        }
		// With enemies in range, a missile targets a random one. Otherwise it flies untargeted at
		// a random yaw and may chain.
		if(enemyObjects.Count > 0)
		{
            Projectile instance = GameObjectList.current.GetPooledProjectiles(Projectiles.homing_missle);
			instance.SetModifiers(enemyObjects[Random.Range(0, enemyObjects.Count)], currentOffense, offenseBool, weaponOwner, player);
			instance.self.position = gunTip.position;
			instance.self.rotation = Random.rotation;
			instance.gameObject.SetActive(true);
		}
		else
		{
            Projectile instance = GameObjectList.current.GetPooledProjectiles(Projectiles.homing_missle);
			instance.SetModifiers(currentOffense, offenseBool, weaponOwner, player);
			instance.self.position = gunTip.position;
			instance.self.rotation = Quaternion.identity;
			instance.self.Rotate(Vector3.up * Random.Range(0, 360));
			if(currentBool[22])
			{
				instance.chainAttack = true;
				instance.chainAttackCount = (int)currentMod[96];
			}
			instance.gameObject.SetActive(true);
		}
	}

	public void StartBurst(float timer = 9, bool dieAfter = false)
	{
		burstTimer = timer;
		gameObject.SetActive(true);
		dieOnEnd = dieAfter;
        if (!fancyEffects.glowRim)
        {
            // The glow rim is created only once and then reused for later bursts.
            fancyEffects.glowRim = Instantiate(GameObjectList.current.fancyEffects.glowRim).GetComponent<GlowRimAnimations>();
        }

        fancyEffects.glowRim.SetRim(currentOffense[14], weaponOwner);
	}

}
