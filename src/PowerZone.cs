/*
 * Shows a temporary team-colored buff area that follows a unit. SetPowerZone must run before
 * SetFollow. Units of the same side get buffs when they are inside at start or enter the trigger,
 * and lose them on exit. When the lifetime ends or the followed unit dies or is reused, the frames
 * fade out, remaining buffs are cleared and the object deactivates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PowerZone : MonoBehaviour
{
	private float zoneRadius;
	public Renderer upperFrame;
	public Renderer lowerFrame;
	public ParticleController particles;
	Modifier[] buffs;
	float lifeTime;
	int factionSide;
	List<WorldObject> buffedUnits = new List<WorldObject>();
	WorldObject target;
	int targetReuseCounter;
	bool fadingOut;
	Transform self;

	void Awake()
	{
		self = transform;
	}

	public void SetPowerZone(Player player, float radius, Modifier[] modifiers, float duration)
	{
		zoneRadius = radius;
		GetComponent<SphereCollider>().radius = radius;
		factionSide = player.sides;
		buffs = modifiers;
		lifeTime = duration;
		buffedUnits.Clear();

		upperFrame.material.color = player.teamColor;
		// Subtracting black × 0.77 lowers only alpha, so a fully opaque team color ends at 0.23
		// alpha with its RGB unchanged.
		lowerFrame.material.color = player.teamColor - (Color.black * 0.77f);

		// Units already inside get buffs now, because their trigger-enter events will not fire.
		List<WorldObject> col = RTS.AIDetection.FindNearbyObjects(transform.position, zoneRadius);
		foreach (WorldObject item in col)
		{
			if(item.player.sides == player.sides)
			{		
				item.SetBuff(modifiers);
				buffedUnits.Add(item);
			}		
		}
		this.gameObject.SetActive(true);
		particles.SetColor(player.teamColor);
		particles.Play();
		fadingOut = false;
	}

	public void SetFollow(WorldObject unit)
	{
		target = unit;
		// The stored reUseCounter lets the zone tell the original unit apart from a pooled object
		// that was reused later.
		targetReuseCounter = target.reUseCounter;
	}

	void Update ()
	{
		lifeTime -= Time.deltaTime;
		if(TargetCheck())
			self.localPosition = target.self.localPosition;
		else ZoneEnd();
		if(lifeTime < 0)
			ZoneEnd();
	}

	void OnTriggerEnter(Collider other)
	{
		WorldObject unit = other.GetComponent<WorldObject>();
		// The list check prevents applying buffs twice to a unit already buffed at setup.
		if(unit && unit.player.sides == factionSide && !buffedUnits.Contains(unit))
		{		
			unit.SetBuff(buffs);
			buffedUnits.Add(unit);
		}
	}

	void OnTriggerExit(Collider other)
	{
		WorldObject unit = other.GetComponent<WorldObject>();
		if(unit && unit.player.sides == factionSide)
		{
			unit.ClearBuf(buffs);
			buffedUnits.Remove(unit);
		}
	}

	public void ZoneEnd()
	{
		// The fadingOut flag makes sure only one fade coroutine runs, even though Update calls
		// this every frame once the zone is ending.
		if(!fadingOut && gameObject.activeInHierarchy)
		{
			StartCoroutine(FadeOut());
			fadingOut = true;
		}
	}

	IEnumerator FadeOut()
	{
		while(upperFrame.material.color.a > 0f)
		{
			// Alpha drops 1 per second, so a frame starting at full opacity takes about one second
			// to fade.
			upperFrame.material.color -= Color.black * Time.deltaTime;
			lowerFrame.material.color -= Color.black * Time.deltaTime;
			yield return null;
		}

		foreach (WorldObject unit in buffedUnits)
		{
			if(unit)unit.ClearBuf(buffs);
		}

		gameObject.SetActive(false);
		fadingOut = false;
	}

	bool TargetCheck()
	{
		if(target && target.reUseCounter == targetReuseCounter && !target.dead)     
			return true;
		else return false;
	}
}
