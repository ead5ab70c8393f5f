/*
 * Weapon behaviour for a unit. When enabled, it finds its owning WorldObject and Player, copies
 * the base modifier arrays into currentMod and currentBool, and has UpdateValues turn them into
 * the stats in currentOffense and the shot delay in fireCheck. Non-unique weapons poll
 * DecideWhatToDo every one to two seconds to pick a focus, retaliation or nearest enemy target.
 * BeginAttack then starts TargetRoutine, which turns toward the target each frame and fires
 * through PerformAttack while it stays inside a narrow cone. Unique weapons either follow the
 * mouse and fire on left click, or run CoreWeaponLogic instead. Every shot clears readyToFire
 * until fireCheck elapses. The static counters are shared by all instances and drive the cursor
 * state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Most steps are virtual, so subclasses can change targeting, firing and stat calculation while
/// keeping the enable and cooldown flow.
/// </summary>
public class Weapons : MonoBehaviour {
	public WorldObject weaponOwner;

	/// <summary>
	/// Shared by all weapons; incremented each time a guided (mouse-directed) weapon is enabled,
	/// and compared against coolDownWeapon in CurserCheck.
	/// </summary>
	public static int guidedWeapon = 0;
	/// <summary>
	/// Number of guided weapons currently waiting out a FireWeaponLoc cooldown.
	/// </summary>
	public static int coolDownWeapon = 0;

	/// <summary>
	/// Base stats before modifiers; UpdateValues combines them into currentOffense[14] (range),
	/// [15] (shot delay) and [13] (turn speed in degrees per second).
	/// </summary>
	public float weaponRange = 20.0f;
	public float weaponRechargeTime = 1.0f;
	public float weaponAimSpeed = 60.0f;

	/// <summary>
	/// Base b, e and r damage, turned into currentOffense[0], [4] and [8] by UpdateValues.
	/// </summary>
	public float bWeaponDMG = 10.0f;
	public float eWeaponDMG = 10.0f;
	public float rWeaponDMG = 10.0f;

	public float supressionEffectiveness = 0f;
	public float immobilizEffectiveness = 0f;
	public float pierceEffectiveness = 0f;

	/// <summary>
	/// Flat and percentage values feed currentOffense[2], [6], [10] and [3], [7], [11]; the
	/// effectiveness values above feed [1], [5] and [9].
	/// </summary>
	public float bPenFlat = 0f;
	public float ePenFlat = 0f;
	public float rPenFlat = 0f;

	public float bPenPerc = 0f;
	public float ePenPerc = 0;
	public float rPenPerc = 0f;

	float baseSplashRange = 0f;

	protected Quaternion aimRotation;

	protected Vector3 currentPosition;
	public Player player = null;

	public bool attacking = false;
	/// <summary>
	/// Cleared synchronously at the start of each fire coroutine, so per-frame callers cannot start
	/// a second shot during the cooldown.
	/// </summary>
	protected bool readyToFire = true;
	public WorldObject target;

	protected List<WorldObject> nearbyObjects;
	/// <summary>
	/// Cleared and refilled on every scan, so it only holds the enemies from the latest search.
	/// </summary>
	protected List<WorldObject> enemyObjects = new List<WorldObject>();
	protected List<WorldObject> allyObjects;

	/// <summary>
	/// For non-unique weapons these are the owner's own array references, not copies; a unique
	/// weapon must have them set before it is enabled, because OnEnable reads baseBool and copies
	/// both arrays.
	/// </summary>
	public float[] baseMod;
	public bool[] baseBool;

	/// <summary>
	/// Sized in Awake to 129 and 65 entries; CompileModifiers rebuilds them from the base arrays
	/// plus the active buffs.
	/// </summary>
	public float[] currentMod;
	public bool[] currentBool;

	/// <summary>
	/// 18 derived values whose indices are laid out by UpdateValues; SplashDMG passes the whole
	/// array to TakeDamage along with offenseBool.
	/// </summary>
	public float[] currentOffense;
	public bool[] offenseBool;

	public bool uniqueWeapon = false;

	public Transform self;	
	
	public bool initialized = false;
	
	public ItemTypes weaponType;
	
	public AudioSource source;
	public AudioClip fire;
	public float volLowRange = .5f;
	public float volHighRange = 1f;
	public float lowPitchRange = .75f;
	public float highPitchRange = 1.5f;
	
	public Light fireLight;
	
	public ParticleSystem p;
	public Transform gunTip;
	
	/// <summary>
	/// Decide what an idle weapon does: return to local forward, or turn randomly unless rotation
	/// is disabled.
	/// </summary>
	public bool doNotRotate = false;
	public bool returnToForward = false;

	public RecoilManager recoilStats;

	protected Vector3 locdifference;
	protected Vector3 shieldAndDeflectorOffset;

	protected bool hasHit = false;
	protected Vector3 hitSite;
	protected bool directed = false;
	private float randomRotationTimer = 0;
	private float randomRotationInterval = 1f;

	/// <summary>
	/// Cached wait built from currentOffense[15]; UpdateValues replaces it, so a new delay takes
	/// effect from the next shot.
	/// </summary>
	public WaitForSeconds fireCheck;

	/// <summary>
	/// Snapshot of the target's reUseCounter taken in BeginAttack; when the two no longer match,
	/// attacks on that object stop.
	/// </summary>
	public int targetReuseCounter;
	public bool minusAdjust = false;
	public AITower structuralWeapon;
	public ParticleController directedMussleFire;
	protected Transform directedMussleTrans;
	protected bool groundHit = false;

	public FancyEffects fancyEffects;

	bool idle;
	
	/// <summary>
	/// Kicks recoilEntity back along its local z axis; originSpot is captured in Awake so the rest
	/// position can be restored.
	/// </summary>
	[System.Serializable]
	public class RecoilManager {
		public Transform recoilEntity;
		public float recoilStrength = 1f;
		public float recoilSpeed = 12f;
		public float returnSpeed = 1f;
		public float originSpot;
		public bool recoiling;
	}
	
	[System.Serializable]
	public class AITower {
		public Vector3 positionOffset;
		public int towerLevel = 0;
		public int rarity = 20;
	}

	/// <summary>
	/// Allocates the working arrays before OnEnable copies into them, and records the recoil rest
	/// position once.
	/// </summary>
	protected virtual void Awake(){
		self = transform;
		offenseBool = new bool[7];
		currentMod = new float[129];
		currentBool = new bool[65];
		currentOffense = new float[18];

		if(recoilStats.recoilEntity){
			recoilStats.originSpot = recoilStats.recoilEntity.localPosition.z;
		}
	}

	/// <summary>
	/// Runs on every enable, after OnDisable has stopped all coroutines, so the behaviour loops are
	/// started afresh each time.
	/// </summary>
	protected virtual void OnEnable(){
		player = self.root.GetComponent<Player>();
		weaponOwner = GetComponentInParent<WorldObject>();
		weaponOwner.armed = true;
		if(!uniqueWeapon) {
			baseMod = weaponOwner.baseMod;
			baseBool = weaponOwner.baseBool;
			StartCoroutine(PeriodicDecisionCheck());
			if(returnToForward){
				StartCoroutine(TurnForward());
			}
			else if(!doNotRotate && Vector3.SqrMagnitude(self.position - MobileBase.current.self.position) < 1600f){
				StartCoroutine(RandomTurns());
			}
		}
		else{
			// A unique weapon with neither flag 63 nor flag 39 set in baseBool becomes
			// mouse-guided; otherwise it runs CoreWeaponLogic.
			if(!baseBool[63] && !baseBool[39]){
				// The shared mouse-tracking coroutine is started only once, guarded by trackMouse.
				if(!MobileBase.current.trackMouse){
					StartCoroutine(MobileBase.current.MouseTracking());
					MobileBase.current.trackMouse = true;
				}

				guidedWeapon++;
				directed = true;
				if(!doNotRotate){
					StartCoroutine(TurnToMouse());
				}
				StartCoroutine(GuidedAttack());
			}
			else{
				StartCoroutine(CoreWeaponLogic());
				if(returnToForward){
					StartCoroutine(TurnForward());
				}
				else if(!doNotRotate && Vector3.SqrMagnitude(self.position - MobileBase.current.self.position) < 1600f){
					StartCoroutine(RandomTurns());
				}
			}
		}
		// The loops started above mostly yield before they read currentOffense, so computing the
		// stats here still comes before that use. TurnForward and RandomTurns run their first step
		// at once, with whatever currentOffense held at that moment.
		System.Array.Copy(baseMod, currentMod, 129);
		System.Array.Copy(baseBool, currentBool, 65);
		
		UpdateValues();
		readyToFire = true;
		initialized = true;
	}

	/// <summary>
	/// Checks the input every frame; readyToFire is cleared inside FireWeaponLoc before it yields,
	/// so holding the button fires once per cooldown.
	/// </summary>
	IEnumerator GuidedAttack(){
		yield return null;
		while(true){
			if(!GameManager.paused && UnityEngine.Input.GetMouseButton(0) && readyToFire && !AbilityButton.choosingTarget){
				StartCoroutine(FireWeaponLoc());
			}
			yield return null;
		}
	}

	Vector3 newRot;

	/// <summary>
	/// Turns the weapon horizontally toward the mouse point at the aim speed. minusAdjust gives the
	/// aim direction a y of -1 instead of 0. Directions that fail LogicalPosition leave the
	/// rotation unchanged.
	/// </summary>
	IEnumerator TurnToMouse(){
		yield return null;
		while(true){
			newRot = MobileBase.current.mousePos - self.position;
			if(minusAdjust){
				newRot.y = -1f;
			}
			else{
				newRot.y = 0f;
			}
			if(LogicalPosition(newRot)){
				aimRotation = Quaternion.LookRotation(newRot);
				self.rotation = Quaternion.RotateTowards(self.rotation, aimRotation, currentOffense[13] * Time.deltaTime);
			}
			CurserCheck();
			yield return null;
		}
	}
	
	/// <summary>
	/// attacking is set before the first yield, so a BeginAttack in the same frame only swaps the
	/// target instead of starting a second routine.
	/// </summary>
	IEnumerator TargetRoutine(){
		attacking = true;
		yield return null;
		// Re-checked every frame: the loop ends on a cleared flag, a destroyed or dead target, or
		// a reuse-counter mismatch. After it ends, idle turning resumes.
		while(attacking && target && target.reUseCounter == targetReuseCounter && !target.dead){
			if(!doNotRotate){
				// Aims half a unit above the target's pivot.
				newRot = target.self.position - self.position + Vector3.up * .5f;
				if(LogicalPosition(newRot)){
					aimRotation = Quaternion.LookRotation(newRot);
					self.rotation = Quaternion.RotateTowards(self.rotation, aimRotation, currentOffense[13] * Time.deltaTime);
				}
			}
			PerformAttack();
			yield return null;
		}
		attacking = false;
		if(returnToForward){
			StartCoroutine(TurnForward());
		}
		else if(!doNotRotate && Vector3.SqrMagnitude(self.position - MobileBase.current.self.position) < 1600f){
			StartCoroutine(RandomTurns());
		}
	}

	int rotateState = 0;

	/// <summary>
	/// Alternates between turning for 0.5 to 1 second and pausing for a wait picked from
	/// oneToTwoSec. Random.Range(0,2) gives only 0 (turn down, clockwise seen from above) or 1
	/// (turn up). attacking is only checked between steps, so a pause finishes before the loop
	/// exits.
	/// </summary>
	IEnumerator RandomTurns(){
		while(!attacking){ 
			if(randomRotationTimer > randomRotationInterval){
				rotateState = Random.Range(0,2);
				randomRotationTimer = 0;
				randomRotationInterval = Random.Range(.5f,1f);
				yield return GameObjectList.current.oneToTwoSec[Random.Range(0,GameObjectList.current.oneToTwoSec.Length)];
			}
			else{
				switch(rotateState){
					case 0:
						self.Rotate(Vector3.down * Time.deltaTime * currentOffense[13]);
						randomRotationTimer += Time.deltaTime;
						break;
					case 1:
						self.Rotate(Vector3.up * Time.deltaTime * currentOffense[13]);
						randomRotationTimer += Time.deltaTime;
						break;
				}
				yield return null;
			}
		}
	}

	IEnumerator TurnForward(){
		// Stops within 3 degrees of local identity rather than snapping exactly to it.
		while(!attacking && Quaternion.Angle(self.localRotation, Quaternion.identity) > 3f){
			self.localRotation = Quaternion.RotateTowards(self.localRotation, Quaternion.identity, currentOffense[13] * Time.deltaTime);
			yield return null;
		}
	}

	RaycastHit[] hits;
	RaycastHit pointHit;
	float betweenDis;

	/// <summary>
	/// Casts a flat ray at height 0.25 along the horizontal forward direction, up to the range. It
	/// keeps the closest enemy hit, measured by squared distance from the weapon. Starting the best
	/// distance at range squared drops hits beyond the range: with range 20, a hit at 21 units (441
	/// &gt; 400) is ignored. If an enemy is found, it fires at once and returns true. Otherwise it
	/// records where the shot would land and returns false.
	/// </summary>
	protected bool DirectionRayCast(){
		Vector3 raystart = new Vector3(self.position.x, .25f, self.position.z);
		Vector3 raydirection = new Vector3(self.forward.x, 0f, self.forward.z);

		hits = Physics.RaycastAll(raystart, raydirection, currentOffense[14], GameManager.unitMask);
		betweenDis = currentOffense[14] * currentOffense[14];
		target = null;
		hasHit = false;

		for(int a = 0; a < hits.Length; a++){
			WorldObject temp = hits[a].transform.GetComponent<WorldObject>();
			float tempDis = Vector3.SqrMagnitude(hits[a].point - self.position);
			if(temp.player.sides != player.sides && tempDis < betweenDis){
				target = temp;
				betweenDis = tempDis; 
				hitSite = hits[a].point;
				hasHit = true;
			}
		}
		if(target){
			UseWeapon();
			return true;
		}
		else{
			// groundHit is only updated when this first ground ray misses; after a ground hit it
			// keeps its previous value.
			if(Physics.Raycast(self.position, self.forward, out pointHit, currentOffense[14], GameManager.current.groundMask)){
				hitSite = pointHit.point;
			}
			else{
				hitSite = self.position + self.forward * currentOffense[14];
				if(Physics.Raycast(hitSite + Vector3.up, Vector3.down, 5f, GameManager.current.groundMask)){
					groundHit = true;
				}
				else{
					groundHit = false;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Accepts a direction only if every component lies inside (-2000, 2000) and at least one is
	/// outside ±0.01. For example, (0, 0, 0.005) is rejected and (3, 0, 0) is accepted. This keeps
	/// near-zero vectors away from Quaternion.LookRotation.
	/// </summary>
	public bool LogicalPosition(Vector3 posi){
		if(posi.x < 2000f && posi.x > -2000f && posi.y < 2000f && posi.y > -2000f && posi.z < 2000f && posi.z > -2000f){
			if(posi.x > .01f || posi.x < -.01f || posi.y > .01f || posi.y < -.01f || posi.z > .01f || posi.z < -.01f){
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Hook for subclasses to block the nearest-enemy scan in DecideWhatToDo.
	/// </summary>
	public virtual bool CanAttack(){
		return true;
	}

	IEnumerator PeriodicDecisionCheck(){
		// The random first wait staggers the decision ticks of weapons enabled in the same frame.
		yield return GameObjectList.current.oneToTwoSec[Random.Range(0,GameObjectList.current.oneToTwoSec.Length)];
		while(true){
			DecideWhatToDo();
			yield return GameObjectList.current.oneToTwoSec[Random.Range(0,GameObjectList.current.oneToTwoSec.Length)];
		}
	}

	/// <summary>
	/// Unlike DecideWhatToDo, this checks the weapon's own flag 39 rather than the owner's, and it
	/// only scans for enemies when flag 63 is set.
	/// </summary>
	protected virtual IEnumerator CoreWeaponLogic(){
		yield return GameObjectList.current.oneToTwoSec[Random.Range(0,GameObjectList.current.oneToTwoSec.Length)];
		while(true){ 
			// Range includes the target's collider radius: with range 20 and radius 1 the limit is
			// 21 units, compared as 441 against the squared distance.
			if(weaponOwner.focusTar && !weaponOwner.focusTar.dead && weaponOwner.focusTar.reUseCounter == weaponOwner.targetReuseCounter && currentBool[39] && Vector3.SqrMagnitude(self.position - weaponOwner.focusTar.self.position) < (currentOffense[14] + weaponOwner.focusTar.sphereColli.radius) * (currentOffense[14] + weaponOwner.focusTar.sphereColli.radius)){
				BeginAttack(weaponOwner.focusTar);
				yield return GameObjectList.current.oneToTwoSec[Random.Range(0,GameObjectList.current.oneToTwoSec.Length)];
			}
			else{
				attacking = false;
				target = null;
				if(currentBool[63]){
					currentPosition = self.position;
					nearbyObjects = RTS.AIDetection.FindNearbyObjects(currentPosition, currentOffense[14]);
					enemyObjects.Clear();
					foreach(WorldObject wo in nearbyObjects){
						if(wo.player && wo.player.sides != player.sides){
							enemyObjects.Add(wo);
						}
					}
					if(enemyObjects.Count > 0){
						WorldObject closestObject = RTS.WorkManager.FindNearestWorldObjectInListToPosition(enemyObjects, currentPosition);
						if(closestObject){
							BeginAttack(closestObject);
						}
					}
					else{
						attacking = false;
						target = null;
					}
				}
				yield return GameObjectList.current.oneToTwoSec[Random.Range(0,GameObjectList.current.oneToTwoSec.Length)];
			}
		}
	}

	/// <summary>
	/// Priority order: an idle owner does nothing; then the owner's focus target; then, for unique
	/// weapons, the focus target without the dead check; then the retaliation target when owner
	/// flag 44 is set; then keep the current target; and only then scan for the nearest enemy.
	/// </summary>
	protected virtual void DecideWhatToDo(){ 
		if(weaponOwner.idle){
			return;
		}
		else if(weaponOwner.focusTar && !weaponOwner.focusTar.dead && weaponOwner.focusTar.reUseCounter == weaponOwner.targetReuseCounter && weaponOwner.currentBool[39] && Vector3.SqrMagnitude(self.position - weaponOwner.focusTar.self.position) < (currentOffense[14] + weaponOwner.focusTar.sphereColli.radius) * (currentOffense[14] + weaponOwner.focusTar.sphereColli.radius)){
			BeginAttack(weaponOwner.focusTar);
			return;
		}
		else if(uniqueWeapon && weaponOwner.focusTar && weaponOwner.focusTar.reUseCounter == weaponOwner.targetReuseCounter && currentBool[39] && Vector3.SqrMagnitude(self.position - weaponOwner.focusTar.self.position) < (currentOffense[14] + weaponOwner.focusTar.sphereColli.radius) * (currentOffense[14] + weaponOwner.focusTar.sphereColli.radius)){
			BeginAttack(weaponOwner.focusTar);
			return;
		}
		else if(weaponOwner.currentBool[44] && weaponOwner.retaliateTarget && weaponOwner.retaliateTarget.reUseCounter == weaponOwner.retaliateReuseCounter){
			BeginAttack(weaponOwner.retaliateTarget);
			return;
		}
		else if(target && target.reUseCounter == targetReuseCounter){
			// Subtracting 4 from the squared distance gives a small margin before dropping a
			// target. With a 21-unit limit (441), a target at 21.05 units (about 443.1 - 4 =
			// 439.1) is kept.
			if(Vector3.SqrMagnitude(target.self.position - self.position) - 4 > (currentOffense[14] + target.sphereColli.radius) * (currentOffense[14] + target.sphereColli.radius)){ 
				attacking = false;
				target = null;
			}
		}
		else if(CanAttack()){
			currentPosition = self.position;
			nearbyObjects = RTS.AIDetection.FindNearbyObjects(currentPosition, currentOffense[14]);
			enemyObjects.Clear();
			foreach(WorldObject wo in nearbyObjects){
				if(wo.player && wo.player.sides != player.sides){
					enemyObjects.Add(wo);
				}
			}
			if(enemyObjects.Count > 0){
				WorldObject closestObject = RTS.WorkManager.FindNearestWorldObjectInListToPosition(enemyObjects, currentPosition);
				if(closestObject){
					BeginAttack(closestObject);
				}
			}
			else{
				attacking = false;
				target = null;
			}
		}
	}
	
	/// <summary>
	/// Changing the target while attacking just replaces the fields that the running TargetRoutine
	/// reads on its next frame.
	/// </summary>
	protected virtual void BeginAttack(WorldObject aimtarget){
		
		target = aimtarget;
		targetReuseCounter = aimtarget.reUseCounter;
		
		if(!attacking){
			StartCoroutine(TargetRoutine());
		}
	}

	protected bool TargetCheck(){
		if(target && target.reUseCounter == targetReuseCounter && !target.dead){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Uses newRot as last written by TurnToMouse or TargetRoutine, unless doNotRotate, where it is
	/// rebuilt from the mouse point with y set to 1. Because forward has unit length, dot squared
	/// &gt; 0.95 × |v| squared means cos squared &gt; 0.95, a cone of about 12.9 degrees.
	/// </summary>
	protected virtual bool MarkInFrontOfWeapon(){
		if(doNotRotate){
			newRot = MobileBase.current.mousePos - self.position;
			newRot.y = 1f;
			return LogicalPosition(newRot);
		}
		dotProduct = Vector3.Dot(newRot, self.forward);
		if(dotProduct < 0){
			return false;
		}
		else if(dotProduct * dotProduct > Vector3.SqrMagnitude(newRot) * .95f){
			return LogicalPosition(newRot);
		}
		return false;
	}

	/// <summary>
	/// Weapons that cannot rotate always count as facing. Others need a live target within
	/// RangeCheck and a cone of about 8.1 degrees (cos squared &gt; 0.98).
	/// </summary>
	protected virtual bool TargetInFrontOfWeapon(){
		if(doNotRotate){
			return true;
		}
		if(!TargetCheck() || !RangeCheck()){
			return false;
		}
		Vector3 direction = target.self.position - self.position + Vector3.up * .5f;
		dotProduct = Vector3.Dot(direction, self.forward);
		if(dotProduct < 0){
			return false;
		}
		else if(dotProduct * dotProduct > Vector3.SqrMagnitude(direction) * .98f){
			return true;
		}
		return false;
	}

	/// <summary>
	/// Wider cone of about 33.2 degrees (cos squared &gt; 0.7). The range part still goes through
	/// RangeCheck, which measures against the target field, so that field must be set.
	/// </summary>
	protected virtual bool TargetInFrontOfWeapon(WorldObject tas){
		Vector3 direction = tas.self.position - self.position;
		dotProduct = Vector3.Dot(direction, self.forward);
		if(dotProduct < 0 || !RangeCheck()){
			return false;
		}
		else if(dotProduct * dotProduct > Vector3.SqrMagnitude(direction) * .7f){
			return true;
		}
		return false;
	}

	float dotProduct;

	/// <summary>
	/// The 1.2 factor applies to squared distances, about 9.5% more distance. With range 20 and
	/// radius 1: 441 × 1.2 = 529.2, about 23 units.
	/// </summary>
	bool RangeCheck(){
		if(Vector3.SqrMagnitude(self.position - target.self.position) < (currentOffense[14] + target.sphereColli.radius) * (currentOffense[14] + target.sphereColli.radius) * 1.2f){
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Called every frame by TargetRoutine; fires only when off cooldown and facing the target.
	/// </summary>
	protected virtual void PerformAttack(){
		if(readyToFire && TargetInFrontOfWeapon()){
			StartCoroutine(FireWeapon());
		}
	}
	
	/// <summary>
	/// Each shot with flag 14 or 15 starts a new 4-second ±3% fire-rate modifier on the owner; then
	/// recoil and muzzle effects play.
	/// </summary>
	protected virtual void UseWeapon(){ 

		if(currentBool[14]){
			weaponOwner.StartCoroutine(weaponOwner.ApplyBuff(new Modifier(Mod_Subclass_Value.FireRate_Percent, .03f), 4f));
		}
		if(currentBool[15]){
			weaponOwner.StartCoroutine(weaponOwner.ApplyDeBuff(new Modifier(Mod_Subclass_Value.FireRate_Percent,-.03f), 4f));
		}

		if(recoilStats.recoilEntity){
			RecoilFunc();
		}
		
		MuzzleEffect();
	}
	
	/// <summary>
	/// Shot path for guided weapons: recoil and particles only, without the buff flags.
	/// </summary>
	protected virtual void UseWeaponLoc(){ 

		if(recoilStats.recoilEntity){
			RecoilFunc();
		}
		
		if(p){
			p.Play();
		}
	}
	
	protected virtual void MuzzleEffect(){
		if(p){
			p.Play();
		}
	}
	
	protected virtual IEnumerator FireWeapon(){
		readyToFire = false;
		UseWeapon();
		yield return fireCheck;
		readyToFire = true;
	}
	
	/// <summary>
	/// coolDownWeapon stays raised for the whole cooldown, which CurserCheck uses to tell when
	/// every guided weapon is recharging.
	/// </summary>
	protected virtual IEnumerator FireWeaponLoc(){
		readyToFire = false;
		coolDownWeapon++; 
		UseWeaponLoc();
		yield return fireCheck; 
		readyToFire = true;
		coolDownWeapon--;
	}

	/// <summary>
	/// Called each frame by every guided weapon's TurnToMouse. Example: with two guided weapons and
	/// one cooling down, 1 ≠ 2, so the cursor stays default unless the button is held.
	/// </summary>
	void CurserCheck(){
		if(!GameManager.paused){
			if(coolDownWeapon == guidedWeapon || UnityEngine.Input.GetMouseButton(0)){
				UICursor.current.SetCursorState(CursorTypes.Attaking);
			}
			else{
				UICursor.current.SetCursorState(CursorTypes.Default);
			}
		}
	}

	/// <summary>
	/// Each damage value is (base + flat mod) × (1 + own percent mod + mod 69) × own multiplier ×
	/// mod 109. Flags 29–37 are checked in order and only the first set one applies: it halves one
	/// or two damage values and adds them into another. For flag 35 with neutral mods and all bases
	/// 10: e = r = 5, and b = 10 + 5 + 5 = 20.
	/// </summary>
	public virtual void UpdateValues(){
		if(currentBool[35]){
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109] * .5f;
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109] * .5f;
			currentOffense[0] = (bWeaponDMG + currentMod[63] + currentOffense[4] + currentOffense[8]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
		}
		else if(currentBool[36]){
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109] * .5f;
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] * .5f;
			currentOffense[4] = (eWeaponDMG + currentMod[65] + currentOffense[0] + currentOffense[8]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
		}
		else if(currentBool[37]){
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] * .5f;
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109] * .5f;
			currentOffense[8] = (rWeaponDMG + currentMod[67] + currentOffense[0] + currentOffense[4]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		else if(currentBool[29]){
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] * .5f;
			currentOffense[4] = (eWeaponDMG + currentMod[65] + currentOffense[0]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		else if(currentBool[30]){
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] * .5f;
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
			currentOffense[8] = (rWeaponDMG + currentMod[67] + currentOffense[0]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		else if(currentBool[31]){
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109] * .5f;
			currentOffense[0] = (bWeaponDMG + currentMod[63] + currentOffense[4]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		else if(currentBool[32]){
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109] * .5f;
			currentOffense[8] = (rWeaponDMG + currentMod[67] + currentOffense[4]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
		}
		else if(currentBool[33]){
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109] * .5f;
			currentOffense[0] = (bWeaponDMG + currentMod[63] + currentOffense[8]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
		}
		else if(currentBool[34]){
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109] * .5f;
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
			currentOffense[4] = (eWeaponDMG + currentMod[65] + currentOffense[8]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
		}
		else{
			// With no flag set: bWeaponDMG 10, mod 63 = 2, mod 64 = 0.5 and the others neutral
			// gives 12 × 1.5 = 18.
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1f + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1f + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1f + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		currentOffense[1] = supressionEffectiveness + currentMod[81] + currentMod[86];
		currentOffense[5] = immobilizEffectiveness + currentMod[83] + currentMod[86];
		currentOffense[9] = pierceEffectiveness + currentMod[85] + currentMod[86];
		currentOffense[2] = bPenFlat + currentMod[74];
		currentOffense[6] = ePenFlat + currentMod[76];
		currentOffense[10] = rPenFlat + currentMod[78];
		currentOffense[3] = bPenPerc + currentMod[75];
		currentOffense[7] = ePenPerc + currentMod[77];
		currentOffense[11] = rPenPerc + currentMod[79];
		currentOffense[13] = weaponAimSpeed * (1f + currentMod[62]);
		// Example: weaponRange 20, mod 57 = 0, mod 58 = 0.1 and mod 111 = 1 give a range of 22.
		currentOffense[14] = (weaponRange + currentMod[57]) * (1f + currentMod[58]) * currentMod[111];
		// Example: a recharge of 1 with mod 60 = 0.25 and mod 112 = 1 gives 1 / 1.25 = 0.8
		// seconds; the next clamp keeps it at 0.01 or more.
		currentOffense[15] = (weaponRechargeTime - currentMod[59]) / ((1f + currentMod[60]) * currentMod[112]);
		currentOffense[16] = (baseSplashRange + currentMod[70] + currentMod[98]) * (1f + currentMod[71]) * currentMod[117];
		currentOffense[15] = currentOffense[15] < .01f ? .01f : currentOffense[15];
		// Cleared first, so flags from an earlier call don't linger; flag 22 or flag 23 each also
		// set offenseBool[0].
		System.Array.Clear(offenseBool, 0, offenseBool.Length);
		if(currentBool[22]){
			offenseBool[5] = true;
			offenseBool[0] = true;
		}
		if(currentBool[23]){
			offenseBool[6] = true;
			offenseBool[0] = true;
		}
		if(uniqueWeapon){
			offenseBool[1] = true;
		
		}
		fireCheck = new WaitForSeconds(currentOffense[15]);
	}

	/// <summary>
	/// Hits every enemy within the splash radius of center, except center itself. The shield and
	/// deflector hit effects play for every object in the radius, allies included.
	/// </summary>
	public void SplashDMG(WorldObject center){
		nearbyObjects = RTS.AIDetection.FindNearbyObjects(center.self.position, currentOffense[16]);
		nearbyObjects.Remove(center);
		foreach(WorldObject wo in nearbyObjects){
			if(wo.player.sides != player.sides && wo.GetAttackable()){ 
				wo.TakeDamage(currentOffense, offenseBool, weaponOwner);
			}
			if(wo.shielded){
				wo.shield.OnHit(wo.self.position + GenerateOffset(wo,center.self.position),1f);
			}
			if(wo.deflected){
				wo.deflector.OnHit(wo.self.position + GenerateOffset(wo,center.self.position),1f);
			}
		}
	}

	/// <summary>
	/// Rebuilds the working arrays from the base arrays, then applies owner buffs, the player's
	/// global buffs and owner debuffs, in that order. Indices below 99 add the magnitude and higher
	/// ones scale by (1 + magnitude). Each entry sets its index from the base value, so when
	/// several entries target one index, the one applied last determines it.
	/// </summary>
	public void CompileModifiers(){
		System.Array.Copy(baseMod, currentMod, 129);
		System.Array.Copy(baseBool, currentBool, 65);

		foreach(Modifier holdy in weaponOwner.buffs){
			if(!holdy.modTrait){
				if((int)holdy.modifier < 99){
					currentMod[(int)holdy.modifier] = baseMod[(int)holdy.modifier] + holdy.magnitude;
				}
				else{
					currentMod[(int)holdy.modifier] = baseMod[(int)holdy.modifier] * (1f + holdy.magnitude);
				}
			}
			else{
				// Trait entries only ever set a flag to true; the flags are reset to base at the
				// top of each call.
				currentBool[(int)holdy.modBool] = holdy.modTrait;
			}
		}

		foreach(Modifier holdy in player.globalBuffPool){ 
			if(!holdy.modTrait){
				if((int)holdy.modifier < 99){
					// Global buffs are scaled by (1 + currentMod[73]), which owner buffs may
					// already have changed. Example: +0.1 with mod 73 = 0.5 adds 0.15.
					currentMod[(int)holdy.modifier] = baseMod[(int)holdy.modifier] + (holdy.magnitude * ( 1f + currentMod[73]));
				}
				else{
					currentMod[(int)holdy.modifier] = baseMod[(int)holdy.modifier] * (1f + (holdy.magnitude * ( 1f + currentMod[73])));
				}
			}
			else{
				currentBool[(int)holdy.modBool] = holdy.modTrait;
			}
		}

		foreach(Modifier holdy in weaponOwner.debuffs){
			if(!holdy.modTrait){
				if((int)holdy.modifier < 99){
					currentMod[(int)holdy.modifier] = baseMod[(int)holdy.modifier] + holdy.magnitude;
				}
				else{
					currentMod[(int)holdy.modifier] = baseMod[(int)holdy.modifier] * (1f + holdy.magnitude);
				}
			}
			else{
				currentBool[(int)holdy.modBool] = holdy.modTrait;
			}
		}
		UpdateValues();
	}

	/// <summary>
	/// Picks one of the first nine sphereOffsets (Random.Range(0,9) gives 0–8), so the target needs
	/// at least nine. It negates x when the target's x is at or beyond the source's, and z the same
	/// way.
	/// </summary>
	public Vector3 GenerateOffset(WorldObject ta, Vector3 sourc){
		Vector3 holder = ta.sphereOffsets[Random.Range(0,9)];
		locdifference = ta.self.position - sourc;
		if(locdifference.x >= 0){
			holder.x = -holder.x;
		}
		if(locdifference.z >= 0){
			holder.z= -holder.z;
		}
		return holder;
	}

	/// <summary>
	/// Restores the recoil rest position and stops every coroutine, so the next OnEnable starts the
	/// loops cleanly.
	/// </summary>
	protected virtual void OnDisable(){
		target = null;
		attacking = false;
		if(recoilStats.recoilEntity){
			recoilStats.recoilEntity.localPosition = new Vector3(recoilStats.recoilEntity.localPosition.x, recoilStats.recoilEntity.localPosition.y, recoilStats.originSpot);
		}
		StopAllCoroutines();
		CancelInvoke();
	}
	
	protected virtual void RecoilFunc(){
		StartCoroutine(Recoil());
	}
	
	/// <summary>
	/// Kicks back at recoilSpeed until originSpot − recoilStrength, snaps there, then eases forward
	/// at returnSpeed. Example: strength 1 and speed 12 take about 1/12 s back, and a returnSpeed
	/// of 1 takes about 1 s to return. A newer shot sets recoiling during the return, which makes
	/// this older routine exit.
	/// </summary>
	protected IEnumerator Recoil(){
		recoilStats.recoiling = true;
		while(recoilStats.recoilEntity.localPosition.z > recoilStats.originSpot - recoilStats.recoilStrength){
			recoilStats.recoilEntity.localPosition = new Vector3(recoilStats.recoilEntity.localPosition.x, recoilStats.recoilEntity.localPosition.y, recoilStats.recoilEntity.localPosition.z - (recoilStats.recoilSpeed * Time.deltaTime));
			yield return null;
		}
		recoilStats.recoilEntity.localPosition = new Vector3(recoilStats.recoilEntity.localPosition.x, recoilStats.recoilEntity.localPosition.y, recoilStats.originSpot - recoilStats.recoilStrength);
		recoilStats.recoiling = false;
		while(recoilStats.recoilEntity.localPosition.z < recoilStats.originSpot){
			if(recoilStats.recoiling){
				yield break;
			}
			recoilStats.recoilEntity.localPosition = new Vector3(recoilStats.recoilEntity.localPosition.x, recoilStats.recoilEntity.localPosition.y, recoilStats.recoilEntity.localPosition.z + (recoilStats.returnSpeed * Time.deltaTime));
			yield return null;
		}
		recoilStats.recoilEntity.localPosition = new Vector3(recoilStats.recoilEntity.localPosition.x, recoilStats.recoilEntity.localPosition.y, recoilStats.originSpot);
	}

	/// <summary>
	/// The pin text instance is created on first use and reused by later calls.
	/// </summary>
	public void FancyPinText(){
		if(!fancyEffects.pinText){
			fancyEffects.pinText = GameObject.Instantiate<PinText>(GameObjectList.current.fancyEffects.pinText).GetComponent<PinText>();
		}
		fancyEffects.pinText.SetFX(weaponOwner);
	}
}
