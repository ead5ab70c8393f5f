/*
 * Drives one ability slot on the HUD: it loads the slot's item data from SPDatabase, recharges
 * stored casts over time, and fires the ability from a hotkey or a click. A cast goes through
 * CastAbility, then either straight to ChooseToCast or through a targeting mode that waits in
 * Update for a ground click. ChooseToCast rebuilds the modifier arrays with CompileModifiers,
 * launches the effect, and spends one charge and the mana cost. baseMod and baseBool hold the
 * slot's own values, while currentMod and currentBool hold them with the base's buffs applied.
 * UpdateValues turns those into currentOffense and offenseBool, which the effects and projectiles
 * receive. Targeting state is static, so only one button at a time can be waiting for a target.
 */
using UnityEngine;
using RTS;
using TeamUtility.IO;

public class AbilityButton : CastingButton
{
	/// <summary>
	/// Shared by every button; Update only treats clicks as a target when targetingButton is also
	/// this instance.
	/// </summary>
	public static bool choosingTarget;
	private static AbilityButton targetingButton;
	public int buttonNumber;
	/// <summary>
	/// Which ability this slot casts; PreLoadAbility and ChooseToCast both switch on it.
	/// </summary>
	private ItemTypes abilit;
	public float[] baseMod;
	public bool[] baseBool; 
	public float cD = 2.0F;
	public float[] currentMod;
	public bool[] currentBool;
	/// <summary>
	/// Compiled offense values handed to effects and projectiles; this class writes indices 0 to
	/// 11, 14 and 16.
	/// </summary>
	public float[] currentOffense;
	public bool[] offenseBool;
	/// <summary>
	/// Charges ready to cast, raised by Update up to maxStoredCast and lowered by one on each cast.
	/// </summary>
	public int storedCast;
	public int maxStoredCast;
	/// <summary>
	/// Seconds left until the next charge; it only counts down while charges are below the cap.
	/// </summary>
	public float cDTimer;
	/// <summary>
	/// Cached 1 / cD, so Update can turn the timer into a fill fraction without dividing every
	/// frame.
	/// </summary>
	public float cDReciprical;
    public float weaponRange;
    public float weaponRechargeTime;
    public float weaponAimSpeed;
	public float bWeaponDMG;
	public float eWeaponDMG;
	public float rWeaponDMG;
	public float supressionEffectiveness;
	public float immobilizEffectiveness;
	public float pierceEffectiveness;
	public float bPenFlat;
	public float ePenFlat;
	public float rPenFlat;
	public float bPenPerc;
	public float ePenPerc;
	public float rPenPerc;
	public float baseSplashRange;
	public int pprojectileCount;
	
	protected System.Collections.Generic.List<WorldObject> nearbyObjects;
	protected System.Collections.Generic.List<WorldObject> allyObjects;
	protected System.Collections.Generic.List<WorldObject> enemyObjects = new System.Collections.Generic.List<WorldObject>();
	public Player player;
	public GameObject emptyDroneHub;
	public FancyEffects fancyEffects;
	
	/// <summary>
	/// Number of DeployRockets coroutines still running, so the glow rim starts with the first one
	/// and ends with the last.
	/// </summary>
	private int rocketCastActive = 0;
	private DroneHub ed;
	private RaycastHit mouseHit;
	private Vector3 targetLoc;
	/// <summary>
	/// A single effect instance made in PreLoadAbility and reused for every orbital strike,
	/// teleport or giant laser cast.
	/// </summary>
	private GameObject mainFX;
	private string m_inputConfigName	= "Default";
	/// <summary>
	/// Awake appends buttonNumber + 1, so button 0 reads the axis "Ability 1".
	/// </summary>
	private string m_axisConfigName		= "Ability ";
	private TeamUtility.IO.AxisConfiguration aixs;

	void Awake()
	{
		// A slot with no item destroys this button and returns, so none of the array setup below
		// runs for it.
		if(SPDatabase.current.ability[buttonNumber].item)
		{
			this.baseMod = SPDatabase.current.ability[buttonNumber].itemValues;
			this.baseBool = SPDatabase.current.ability[buttonNumber].itemBools;
			abilit = SPDatabase.current.ability[buttonNumber].itemType;
			maxStoredCast = SPDatabase.current.ability[buttonNumber].maxStoredCast;
			icon.sprite = SPDatabase.current.iconList.Find(x => x.type == SPDatabase.current.ability[buttonNumber].itemType).icon;
		}
		else
		{
			Destroy(gameObject);
			return;
		}
		// Fixed sizes: baseMod needs at least 129 entries and baseBool at least 65, or the copies
		// below throw.
		currentMod = new float[129];
		currentBool = new bool[65];
		currentOffense = new float[18];
		offenseBool = new bool[7];
		System.Array.Copy(baseMod, currentMod, 129);
		System.Array.Copy(baseBool, currentBool, 65);
		m_axisConfigName += (buttonNumber + 1).ToString();
		aixs = InputManager.GetAxisConfiguration(m_inputConfigName, m_axisConfigName);
	}
	
	// Use this for initialization
	void Start() 
	{
		// Offense is computed from the copies made in Awake before the first cast; cD is then read
		// from the database, so the timer and the reciprocal use that value rather than the field
		// default.
		UpdateValues();
		cD = SPDatabase.current.ability[buttonNumber].coolDown;
		player = Human.current.GetComponent<Player>();
		PreLoadAbility();
		cDTimer = cD;
		innerBarMax.fillAmount = maxStoredCast * innerReciprocal;
		innerBarCur.fillAmount = storedCast * innerReciprocal;
		cDReciprical = 1 / cD;
	}
	
	// Update is called once per frame
	void Update() 
	{
		if(!animating)
		{
			// The timer only runs below the cap; once the cap is reached it holds where it is.
			if(storedCast < maxStoredCast)
			{
				cDTimer -= Time.deltaTime;
			}

			// One charge per expiry, and the timer restarts at cD; with cD 2 and a cap of 3, an
			// empty slot fills in about 6 seconds if nothing is cast.
			if(cDTimer < 0)
			{
				storedCast ++;
				cDTimer = cD;
				innerBarCur.fillAmount = storedCast * innerReciprocal;
			}

			// The fill goes from 0 on a fresh timer to 1 as the timer reaches 0; for example, cD 4
			// with 1 second left gives 1 - 0.25 = 0.75.
			outerBar.fillAmount = 1 - cDTimer * cDReciprical;	
			// Mana exactly equal to the cost matches neither test, so the button keeps its current
			// look.
			if(player.currentMana > SPDatabase.current.ability[buttonNumber].cost && greyOut)
			{
				ColorReturn();
			}
			else if(player.currentMana < SPDatabase.current.ability[buttonNumber].cost && !greyOut)
			{
				GreyingOut();
			}
		}
		// A right click, or a left click over UI, leaves targeting; a left click that misses the
		// ground mask within 100 units keeps waiting.
		if(choosingTarget && targetingButton == this)
		{
			if(InputManager.GetMouseButtonDown(1))
			{
				choosingTarget = false;
				UICursor.current.SetCursorState(CursorTypes.Default);
			}
			if(InputManager.GetMouseButtonDown(0))
			{
				if(UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
				{
					choosingTarget = false;
					UICursor.current.SetCursorState(CursorTypes.Default);
				}
				else if(Physics.Raycast(MainCam.current.selfCam.ScreenPointToRay(TeamUtility.IO.InputManager.mousePosition), out mouseHit, 100, GameManager.current.groundMask))
				{
					targetLoc = mouseHit.point;
					ChooseToCast();
				}
			}
		}

		// Only buttons 0, 1 and 2 react to their hotkey here; any other buttonNumber ignores it.
		switch(buttonNumber)
		{
		case (0):
			if (InputManager.GetButtonDown(m_axisConfigName))
			{
				CastAbility();
			}
			break;
		case (1):
			if (InputManager.GetButtonDown(m_axisConfigName))
			{
				CastAbility();
			}
			break;
		case (2):
			if (InputManager.GetButtonDown(m_axisConfigName))
			{
				CastAbility();
			}
			break;
		}
	}
	
	private void PreLoadAbility()
	{
		switch(abilit)
		{
		case(ItemTypes.Rocket_Assault):
			// The cast to int applies to currentMod[97] before the multiplication, so 2.7 with 3
			// stored casts registers 2 * 5 * 3 = 30 missile users.
			GameObjectList.current.UpdateProjectileUsers(Projectiles.homing_missle, (int)currentMod[97]*5 * storedCast);
			break;
		case(ItemTypes.Oribital_Strike):
			// Effects are instantiated once here, so each cast only repositions and reactivates
			// the same object.
			mainFX = (GameObject)Instantiate(System.Array.Find(GameObjectList.current.abEffects, element =>  element.abilityName == ItemTypes.Oribital_Strike).abilityEffect);
			break;
		case(ItemTypes.Ability_Teleport):
			mainFX = (GameObject)Instantiate(System.Array.Find(GameObjectList.current.abEffects, element =>  element.abilityName == ItemTypes.Ability_Teleport).abilityEffect);
			break;
		case(ItemTypes.Ability_GiantLaser):
			mainFX = (GameObject)Instantiate(System.Array.Find(GameObjectList.current.abEffects, element =>  element.abilityName == ItemTypes.Ability_GiantLaser).abilityEffect);
			GameObjectList.current.InitializeFXPooling(mainFX.GetComponent<GiantLaser>().impactFX);
			break;		
		case(ItemTypes.Crush_Atk):
			// The crush asset is spawned one unit above the base and parented to it, so it moves
			// with the base.
			MobileBase.current.crush_atk_assets = ((GameObject)Instantiate(System.Array.Find(GameObjectList.current.abEffects, element =>  element.abilityName == ItemTypes.Crush_Atk).abilityEffect, MobileBase.current.self.position + Vector3.up, Quaternion.identity)).GetComponent<CrushAttack>();
			MobileBase.current.crush_atk_assets.transform.SetParent(MobileBase.current.self);
			break;
		}
	}
	
	public void CastAbility()
	{
		// Any open ability help prompt is removed on the first cast attempt.
		if(StartUpHelp.abilityHelp)
		{
			Destroy(StartUpHelp.abilityHelp.gameObject);
		}
		
		// Nothing happens while the base object is inactive.
		if(!MobileBase.current.gameObject.activeInHierarchy)
		{
			return;
		}
		
		// Pressing again while choosing a target cancels targeting instead of casting.
		if(choosingTarget)
		{
			UICursor.current.SetCursorState(CursorTypes.Default);
			choosingTarget = false;
		}
		else if(storedCast > 0 && player.currentMana >= SPDatabase.current.ability[buttonNumber].cost)
		{
			// With a charge and enough mana, a targeted ability only enters targeting mode; the
			// charge and mana are spent later, when ChooseToCast runs.
			if(this.currentBool[43])  //if ability requires target
			{
				UICursor.current.SetCursorState(CursorTypes.Ability00);
				targetingButton = this;
				choosingTarget = true;
			}
			else
			{
				ChooseToCast();
			}
		}
		else if(storedCast <= 0)
		{
			// Reached whenever no charge is left, whatever the mana.
			string errorMessage = "ability currently on cooldown"; 
			ErrorText.current.ShowError(errorMessage);
			DialogueSystem.current.PlaySmallClip(SmallAudio.AbilityCD);
		}
		else if(MobileBase.current.currentBool[48])
		{
			// Reached with a charge but too little mana when the base's flag 48 is set. The cast
			// still goes ahead, so ChooseToCast can take mana below zero, and one OribitalRecharge
			// coroutine is started, guarded by incomingRecharge.
			if(this.currentBool[43])  //if ability requires target
			{
				UICursor.current.SetCursorState(CursorTypes.Ability00);
				targetingButton = this;
				choosingTarget = true;
			}
			else
			{
				ChooseToCast();
			}
			if(!MobileBase.current.incomingRecharge)
			{
				MobileBase.current.StartCoroutine(MobileBase.current.OribitalRecharge());
				MobileBase.current.incomingRecharge = true;
			}
		}
		else if(player.currentMana < SPDatabase.current.ability[buttonNumber].cost)
		{
			// The last case: a charge is available but mana is short and the base flag is unset.
			string errorMessage = "Insufficient Power " + SPDatabase.current.ability[buttonNumber].cost.ToString("F1") + " is required, currently " + player.currentMana.ToString("F1") + " is availible"; 
			ErrorText.current.ShowError(errorMessage);
			DialogueSystem.current.PlaySmallClip(SmallAudio.LackPower);
		}
	}
	
	private void ChooseToCast()
	{
		// Targeting ends here on every path, including casts that never entered it.
		choosingTarget = false;
		UICursor.current.SetCursorState(CursorTypes.Default);
		switch(abilit)
		{
		case(ItemTypes.Rocket_Assault):
			CompileModifiers();
			StartCoroutine(DeployRockets());
			break;
		case(ItemTypes.Oribital_Strike):
			// Orbital strike spends all mana: damage becomes half the current mana, and mana is
			// set to the cost so the subtraction below leaves 0. For example, 300 mana with cost
			// 100 gives 150 damage and 0 mana; with no mana it uses 200 damage and drops mana by
			// 400 plus the cost.
			if(player.currentMana > 0)
			{
				this.eWeaponDMG = player.currentMana * 0.5f;
				player.currentMana = SPDatabase.current.ability[buttonNumber].cost;
			}
			else
			{
				this.eWeaponDMG = 200;
				player.currentMana -= 400;
			}
			// eWeaponDMG is set before CompileModifiers so that UpdateValues folds it into
			// currentOffense[4].
			CompileModifiers();
			OribitalStrike();
			break;
		case(ItemTypes.Ability_Teleport):
			// targetLoc is replaced by the base's current position before Teleport reads it.
			this.targetLoc = MobileBase.current.self.position;
			CompileModifiers();
			Teleport();
			break;
		case(ItemTypes.Ability_GiantLaser):
			CompileModifiers();
			DeathLaser();
			break;
		case(ItemTypes.Crush_Atk):
			CompileModifiers();
			MobileBase.current.StartCrushing(this.currentOffense, this.offenseBool);
			break;
		default:
			Debug.Log("error: unknown ability");
			break;
		}
		// A charge and the cost are taken for every ability, including the default branch.
		storedCast --;
		cDReciprical = 1 / cD;
		player.currentMana -= SPDatabase.current.ability[buttonNumber].cost;
		innerBarCur.fillAmount = storedCast * innerReciprocal;
	}
	
	private void OribitalStrike()
	{
		OrbitalStrike osScript = mainFX.GetComponent<OrbitalStrike>();
		// The reused effect is placed two units above the target and given the compiled arrays
		// before activation; the beam coroutine then runs on the effect's own object.
		mainFX.transform.position = targetLoc + Vector3.up * 2.0f;
		osScript.player = Human.current;
		osScript.abilityOffense = this.currentOffense;
		osScript.abilityBools = this.offenseBool;
		mainFX.gameObject.SetActive(true);
		osScript.StartCoroutine(osScript.Beam());
	}
	
	private void Teleport()
	{
		Teleport tpScript = mainFX.GetComponent<Teleport>();
		mainFX.SetActive(true);
		// The destination is one unit above targetLoc, with currentOffense[16] and the database
		// delay passed along.
		tpScript.StartCoroutine(tpScript.StartTP((targetLoc + Vector3.up), currentOffense[16], SPDatabase.current.ability[buttonNumber].delay));
	}
	
	private void DeathLaser()
	{
		GiantLaser glScript = mainFX.GetComponent<GiantLaser>();
		// The duration argument is 4 * (1 + currentMod[72]); for example, 0.5 gives 6.
		glScript.Incenerate(MobileBase.current, this.currentOffense, this.offenseBool, 4.0f * (1 + currentMod[72]), SPDatabase.current.ability[buttonNumber].delay);
	}
	
	private System.Collections.IEnumerator DeployRockets()
	{
		// The glow rim is created on first use and kept on fancyEffects.
		if(!fancyEffects.glowRim)
		{
			fancyEffects.glowRim = Instantiate<GlowRimAnimations>(GameObjectList.current.fancyEffects.glowRim).GetComponent<GlowRimAnimations>();
		}
		// Only the first concurrent cast starts the rim, sized by the range in currentOffense[14].
		if(this.rocketCastActive == 0)
		{
			fancyEffects.glowRim.SetRim(currentOffense[14], MobileBase.current);
		}
		
	    rocketCastActive ++;
		// The bound is inclusive, so currentMod[97] of 2 fires 13 missiles, one per wait.
		for(int i = 0; i <= currentMod[97] * 6; i ++)
		{
			// Firing stops as soon as the base is dead.
			if(MobileBase.current.dead)
			{
				yield break;
			}
      		
			// Enemies are gathered again for each shot, keeping objects whose player is on another
			// side; objects with no player are skipped.
			nearbyObjects = AIDetection.FindNearbyObjects(MobileBase.current.self.position, currentOffense[14]);
			enemyObjects.Clear();
			foreach(WorldObject candidate in nearbyObjects)
			{
				if(candidate.player && candidate.player.sides != MobileBase.current.player.sides)
				{
					enemyObjects.Add(candidate);
				}
			}
			
			if(enemyObjects.Count > 0)
			{
				Projectile proj;
				proj = GameObjectList.current.GetPooledProjectiles(Projectiles.homing_missle);
				// A random enemy becomes the homing target; Random.Range with ints excludes the
				// upper bound, so the index stays in range.
				proj.SetModifiers(enemyObjects[Random.Range(0, enemyObjects.Count)], this.currentOffense, this.offenseBool, MobileBase.current, MobileBase.current.player);
				proj.self.position = MobileBase.current.self.position + Vector3.up * 0.5f;
				proj.self.rotation = UnityEngine.Random.rotation;
				proj.gameObject.SetActive(true);
			}
			else
			{
				Projectile proj;
				proj = GameObjectList.current.GetPooledProjectiles(Projectiles.homing_missle);
				// With no enemy in range, the missile fires untargeted on a random yaw of 0 to 359
				// degrees, and gets chain attack from currentMod[96] when currentBool[22] is set.
				proj.SetModifiers(this.currentOffense, this.offenseBool, MobileBase.current, MobileBase.current.player);
				proj.self.position = MobileBase.current.self.position + Vector3.up * 0.5f;
				proj.self.rotation = Quaternion.identity;
				proj.self.Rotate(Vector3.up * Random.Range(0, 360));
				if(currentBool[22])
				{
					proj.chainAttack = true;
					proj.chainAttackCount = (int)currentMod[96];
				}
				proj.gameObject.SetActive(true);
			}
			yield return GameObjectList.current.one_fourth;

		}
		// The rim closes only when the last concurrent volley ends.
		rocketCastActive --;
		if(rocketCastActive == 0)
		{
			fancyEffects.glowRim.EndRim();
		}
	}
	
	public virtual void UpdateValues()
	{ 
		// Flags 29 to 34 are checked in order and pick at most one conversion: one damage type is
		// computed at half and added into another type's base before that type's multipliers, so
		// the halved source is always computed first. For example, flag 29 with bWeaponDMG 10,
		// eWeaponDMG 20, additive mods 0 and multipliers 1 gives currentOffense[0] = 5 and
		// currentOffense[4] = 25.
		if(currentBool[29])
		{
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1 + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] * 0.5f; 
			currentOffense[4] = (eWeaponDMG + currentMod[65] + currentOffense[0]) * (1 + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1 + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		else if(currentBool[30])
		{
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1 + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] * 0.5f; 
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1 + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
			currentOffense[8] = (rWeaponDMG + currentMod[67] + currentOffense[0]) * (1 + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		else if(currentBool[31])
		{
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1 + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109] * 0.5f;
			currentOffense[0] = (bWeaponDMG + currentMod[63] + currentOffense[4]) * (1 + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] ;
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1 + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		else if(currentBool[32])
		{
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1 + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109] * 0.5f;
			currentOffense[8] = (rWeaponDMG + currentMod[67] + currentOffense[4]) * (1 + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
			currentOffense[0] = (bWeaponDMG + currentMod[63])  * (1 + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
		}
		else if(currentBool[33])
		{
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1 + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109] * 0.5f;
			currentOffense[0] = (bWeaponDMG + currentMod[63] + currentOffense[8]) * (1 + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] ;
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1 + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
		}
		else if(currentBool[34])
		{
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1 + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109] * 0.5f;
			currentOffense[0] = (bWeaponDMG + currentMod[63])  * (1 + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109];
			currentOffense[4] = (eWeaponDMG + currentMod[65] + currentOffense[8]) * (1 + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
		}
		else
		{
			// Without a conversion flag, each damage type uses only its own base and mods; mod 69
			// adds to all three percents and 109 scales all three.
			currentOffense[0] = (bWeaponDMG + currentMod[63]) * (1 + currentMod[64] + currentMod[69]) * currentMod[114] * currentMod[109] ;
			currentOffense[4] = (eWeaponDMG + currentMod[65]) * (1 + currentMod[66] + currentMod[69]) * currentMod[115] * currentMod[109];
			currentOffense[8] = (rWeaponDMG + currentMod[67]) * (1 + currentMod[68] + currentMod[69]) * currentMod[116] * currentMod[109];
		}
		// Mod 86 adds to all three effectiveness values.
		currentOffense[1] = (supressionEffectiveness + currentMod[81] + currentMod[86]);
		currentOffense[5] = (immobilizEffectiveness + currentMod[83] + currentMod[86]);
		currentOffense[9] = (pierceEffectiveness + currentMod[85] + currentMod[86]);
		
		currentOffense[2] = (bPenFlat + currentMod[74]);
		currentOffense[6] = (ePenFlat + currentMod[76]);
		currentOffense[10] = (rPenFlat + currentMod[78]);
		
		currentOffense[3] = (bPenPerc + currentMod[75]);
		currentOffense[7] = (ePenPerc + currentMod[77]);
		currentOffense[11] = (rPenPerc + currentMod[79]);
		
		// Flat adds come first, then a percent, then a multiplier; for example, range 10, +2, 0.5
		// and multiplier 1 gives 18.
		currentOffense[14] = (weaponRange + currentMod[57]) * (1 + currentMod[58]) * currentMod[111];
		currentOffense[16] = (baseSplashRange + currentMod[70] + currentMod[98]) * (1 + currentMod[71]) * currentMod[117];
		
		// Flags are rebuilt from scratch each time, so a trait that is gone after recompiling
		// clears its flag; offenseBool[1] always ends true.
		System.Array.Clear(offenseBool, 0, offenseBool.Length);
		
		if(currentBool[22] || currentBool[23]) //chain atk / slow shot
		{
			offenseBool[0] = true;
		}
		if(currentBool[22]) //chain atk
		{
			offenseBool[5] = true;
		}
		if(currentBool[23]) //slow shot
		{
			offenseBool[6] = true;
		}
		
		offenseBool[1] = true;
	}
	
	public void CompileModifiers()
	{
		// Starting from the base arrays each time keeps buffs from piling up across casts.
		System.Array.Copy(baseMod, currentMod, 129);
		System.Array.Copy(baseBool, currentBool, 65);
		// Indices below 99 add to the base value, and 99 and above scale it. Each buff writes from
		// baseMod, so two buffs on one index do not stack and the later one wins; for example,
		// base 2 at index 110 with magnitude 0.5 gives 3.
		foreach(Modifier m in MobileBase.current.buffs)
		{
			if(!m.modTrait)
			{
				if((int)m.modifier < 99)
				{
					currentMod[(int)m.modifier] = baseMod[(int)m.modifier] + m.magnitude;
				}
				else
				{
					currentMod[(int)m.modifier] = baseMod[(int)m.modifier] * (1 + m.magnitude);
				}
			}
			else
			{
				// This branch only runs when modTrait is true, so trait buffs only ever set a
				// flag.
				currentBool[(int)m.modBool] = m.modTrait;
			}
		}
		UpdateValues();
	}
	
	public void MouseOverDescriptions()
	{	
		// Shows the name, the description, the cost with no decimals, and the hotkey taken from
		// the axis's positive key.
		ReferenceKeeper.current.objPanel.SetMenu(SPDatabase.current.ability[buttonNumber].itemName, 
		SPDatabase.current.ability[buttonNumber].itemDescription 
		+ "\nPower Cost: " + SPDatabase.current.ability[buttonNumber].cost.ToString("F0")
		+ "\nHotkey: " + aixs.positive.ToString()
		);
	}
	
	public void MouseOverCancel()
	{
	}
}
