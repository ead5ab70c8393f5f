/*
 * Holds one map perk. An integer id passed to the constructor picks a fixed set of field values
 * and, for most ids, an array of stat modifiers. PerkDescription then turns that array, plus any
 * map-unique objective, into player-facing text. Within this class only the constructor assigns
 * the fields, so an instance is set up once and afterwards only read. PerkDescription reads mods,
 * uniquePerk and mapUniquePerk, and relies on the three helpers at the end for sign words and
 * percent formatting. An id with no matching case only logs an error and leaves every field at its
 * default.
 */
using UnityEngine;

/// <summary>
/// Unity's Serializable attribute lets these public fields be saved and shown in the inspector when
/// an instance sits inside a serialized object.
/// </summary>
[System.Serializable]
public class MapPerks
{
	/// <summary>
	/// Neither the constructor nor PerkDescription writes this field, so it stays null unless set
	/// from outside. The generated text is returned by PerkDescription, not stored here.
	/// </summary>
	public string perkDescription;
	/// <summary>
	/// The constructor sets this to 20 for ids 0 to 45 and to 3 for ids 46 to 54. An unknown id
	/// leaves it at 0.
	/// </summary>
	public int rarityWeight; 
	/// <summary>
	/// Cases that don't set this keep 0, for example the base tiers 0, 4, 8, 12, 16, 20, 21 to 23
	/// and 30 to 32. The tiered families step it through 0, 10, 20 and 30.
	/// </summary>
	public int minimumThreatLevel;
	/// <summary>
	/// True for ids 41 and 44 to 54. PerkDescription appends an objective line only when this is
	/// true.
	/// </summary>
	public bool uniquePerk;
	/// <summary>
	/// True for ids 42 to 54 except 44 and 45, which are unique but not positive.
	/// </summary>
	public bool positivePerk;
	/// <summary>
	/// Ids in the same family share a value here: for example 0 to 3 are HP, and 21 to 29 plus 38
	/// to 40 are All_DMG_Resist. An unknown id leaves the enum's default value.
	/// </summary>
	public PerkClass perkClass;
	/// <summary>
	/// Set only by the unique cases, together with uniquePerk. When uniquePerk is false,
	/// PerkDescription never reads it.
	/// </summary>
	public MapUniquePerks mapUniquePerk;
	/// <summary>
	/// Stays 0 unless a case sets it. The HP, DMG, FR and Status_Effect ladders use 0.15, 0.4 and
	/// 0.8 at threat 10, 20 and 30. Ids 13 to 15, 36, 37 and 41 use 0.4, ids 33 to 35 and 38 to 40
	/// use 0.15, and ids 44 and 45 use 0.17 and 0.2.
	/// </summary>
	public float rarityMod;
	/// <summary>
	/// Only id 42 sets this, to 0.35.
	/// </summary>
	public float quantityMod;
	/// <summary>
	/// Only id 43 sets this, to 0.25.
	/// </summary>
	public float commandMod;
	
	/// <summary>
	/// Field initialisers run before the constructor body. So ids with no modifiers (41 to 54) and
	/// unknown ids keep this zero-length array, and PerkDescription's foreach simply adds nothing
	/// for them.
	/// </summary>
	public Modifier[] mods=new Modifier[0];
	
	/// <summary>
	/// Each case sets the weight, the flags and perkClass. Where a case has modifiers, it replaces
	/// mods with an array sized exactly to the entries it fills. No other member is called during
	/// construction.
	/// </summary>
	public MapPerks (int perk)
	{
		// The case labels are not in numeric order in the source (38 to 40 sit between 23 and 24).
		// Matching is by value, so order has no effect, but a new id needs a label not already
		// used, since C# rejects duplicate case labels.
		switch (perk) {
		// Ids 0 to 3 form the HP ladder. HP_Scale doubles each tier (0.2, 0.4, 0.8, 1.6) as
		// minimumThreatLevel goes 0, 10, 20, 30 and rarityMod goes 0, 0.15, 0.4, 0.8. Through
		// PerkDescription, id 0 reads "20.00% more Max HP".
		case 0:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.HP;
			// Every slot of the new array is filled before break, because PerkDescription reads
			// modTrait on each element and would hit a null slot.
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.HP_Scale, 0.2f);
			break;
		case 1:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			minimumThreatLevel=10;
			perkClass = PerkClass.HP;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.HP_Scale, 0.4f);
			rarityMod=0.15f;
			break;
		case 2:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.HP;
			minimumThreatLevel=20;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.HP_Scale, 0.8f);
			rarityMod=0.4f;
			break;
		case 3:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.HP;
			minimumThreatLevel=30;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.HP_Scale, 1.6f);
			rarityMod=0.8f;
			break;
		// Ids 4 to 7 are the damage ladder: DMG_Scale 0.15, 0.3, 0.5 and 0.8, on the same threat
		// and rarityMod steps as the HP ladder. Id 7 reads "80.00% more Damage".
		case 4:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.DMG;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.DMG_Scale, 0.15f);
			break;
		case 5:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.DMG;
			minimumThreatLevel=10;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.DMG_Scale, 0.3f);
			rarityMod=0.15f;
			break;
		case 6:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.DMG;
			minimumThreatLevel=20;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.DMG_Scale, 0.5f);
			rarityMod=0.4f;
			break;
		case 7:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.DMG;
			minimumThreatLevel=30;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.DMG_Scale, 0.8f);
			rarityMod=0.8f;
			break;
		// Ids 8 to 11 repeat the damage ladder's values for FireRate_Scale. For example, id 9
		// gives 0.3, shown as "30.00% more Fire Rate".
		case 8:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.FR;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.FireRate_Scale, 0.15f);
			break;
		case 9:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.FR;
			minimumThreatLevel=10;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.FireRate_Scale, 0.3f);
			rarityMod=0.15f;
			break;
		case 10:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.FR;
			minimumThreatLevel=20;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.FireRate_Scale, 0.5f);
			rarityMod=0.4f;
			break;
		case 11:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.FR;
			minimumThreatLevel=30;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.FireRate_Scale, 0.8f);
			rarityMod=0.8f;
			break;
		// Id 12 is a single move-speed step of 0.3 with no threat gate and no higher tiers.
		case 12:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.MS;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.MoveSpeed_Scale, 0.3f);
			break;
		// Ids 13 to 15 each pair a conversion trait with a 0.5 scale on the same damage type, at
		// threat 10 and rarityMod 0.4. Id 13 produces "Convert half of all Damage into Ballistic
		// Damage" and then "50.00% more Ballistic Damage", in array order.
		case 13:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.DMG_Conversion;
			minimumThreatLevel=10;
			mods = new Modifier [2];
			mods [0] = new Modifier (Mod_Subclass_Bool.Convert_to_Ballistic,true);
			mods [1] = new Modifier (Mod_Subclass_Value.BallisticDMG_Scale, 0.5f);
			rarityMod=0.4f;
			break;
		case 14:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.DMG_Conversion;
			minimumThreatLevel=10;
			mods = new Modifier [2];
			mods [0] = new Modifier (Mod_Subclass_Bool.Convert_to_Energy,true);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Scale, 0.5f);
			rarityMod=0.4f;
			break;
		case 15:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.DMG_Conversion;
			minimumThreatLevel=10;
			mods = new Modifier [2];
			mods [0] = new Modifier (Mod_Subclass_Bool.Convert_to_Rail,true);
			mods [1] = new Modifier (Mod_Subclass_Value.RailDMG_Scale, 0.5f);
			rarityMod=0.4f;
			break;
		// Ids 16 to 19 raise DMG_Effect_Efficiency_Percent through 0.3, 0.6, 1.2 and 2.0 on the
		// threat 0, 10, 20, 30 ladder. Id 19 prints as "by 200.00%".
		case 16:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.Status_Effect;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, 0.3f);
			break;
		case 17:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.Status_Effect;
			minimumThreatLevel=10;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, 0.6f);
			rarityMod=0.15f;
			break;
		case 18:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.Status_Effect;
			minimumThreatLevel=20;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, 1.2f);
			rarityMod=0.4f;
			break;
		case 19:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.Status_Effect;
			minimumThreatLevel=30;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, 2.0f);
			rarityMod=0.8f;
			break;
		// Id 20 is a single weapon-range percent of 0.3 with no threat gate, shown as "Increase
		// Weapon Range by 30.00%".
		case 20:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.Weapon_range;
			mods = new Modifier [1];
			mods [0] = new Modifier (Mod_Subclass_Value.WeaponRange_Percent, 0.3f);
			break;
		// In the resist family, all three entries come in Ballistic, Energy, Rail order, and one
		// is twice the other two. The groups are 21 to 23 (20/10, threat 0), 38 to 40 (40/20,
		// threat 10), 24 to 26 (60/30, threat 20) and 27 to 29 (80/40, threat 30). Within each
		// group the first, second and third id double Ballistic, Energy and Rail respectively.
		case 21:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			mods = new Modifier [3];
			// These are flat points, so PerkDescription prints the absolute value with "points",
			// for example "Increase Ballistic Resistence by 20 points".
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 20);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 10);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 10);
			break;
		case 22:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 10);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 20);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 10);
			break;
		case 23:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 10);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 10);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 20);
			break;
		// Ids 38 to 40 are the threat-10 resist tier, with rarityMod 0.15, placed beside the
		// threat-0 group they double.
		case 38:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=10;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 40);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 20);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 20);
			rarityMod=0.15f;
			break;
		case 39:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=10;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 20);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 40);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 20);
			rarityMod=0.15f;
			break;
		case 40:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=10;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 20);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 20);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 40);
			rarityMod=0.15f;
			break;
		case 24:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=20;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 60);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 30);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 30);
			rarityMod=0.4f;
			break;
		case 25:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=20;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 30);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 60);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 30);
			rarityMod=0.4f;
			break;
		case 26:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=20;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 30);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 30);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 60);
			rarityMod=0.4f;
			break;
		case 27:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=30;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 80);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 40);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 40);
			rarityMod=0.8f;
			break;
		case 28:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=30;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 40);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 80);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 40);
			rarityMod=0.8f;
			break;
		case 29:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_DMG_Resist;
			minimumThreatLevel=30;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 40);
			mods [1] = new Modifier (Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 40);
			mods [2] = new Modifier (Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 80);
			rarityMod=0.8f;
			break;
		// Ids 30 to 35 raise suppression, immobilization and piercing resistance together, one
		// doubled in rotation. Ids 30 to 32 use 0.4/0.2 with no gate, and ids 33 to 35 use 0.8/0.4
		// at threat 20 with rarityMod 0.15. Id 30 reads "Increase suppression Resistence by
		// 40.00%".
		case 30:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_Status_Resist;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.Supression_Resist_Percent, 0.4f);
			mods [1] = new Modifier (Mod_Subclass_Value.Immobilization_Resist_Percent, 0.2f);
			mods [2] = new Modifier (Mod_Subclass_Value.Piercing_Resist_Percent, 0.2f);
			break;
		case 31:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_Status_Resist;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.Supression_Resist_Percent, 0.2f);
			mods [1] = new Modifier (Mod_Subclass_Value.Immobilization_Resist_Percent, 0.4f);
			mods [2] = new Modifier (Mod_Subclass_Value.Piercing_Resist_Percent, 0.2f);
			break;
		case 32:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_Status_Resist;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.Supression_Resist_Percent, 0.2f);
			mods [1] = new Modifier (Mod_Subclass_Value.Immobilization_Resist_Percent, 0.2f);
			mods [2] = new Modifier (Mod_Subclass_Value.Piercing_Resist_Percent, 0.4f);
			break;
		case 33:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_Status_Resist;
			minimumThreatLevel=20;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.Supression_Resist_Percent, 0.8f);
			mods [1] = new Modifier (Mod_Subclass_Value.Immobilization_Resist_Percent, 0.4f);
			mods [2] = new Modifier (Mod_Subclass_Value.Piercing_Resist_Percent, 0.4f);
			rarityMod=0.15f;
			break;
		case 34:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_Status_Resist;
			minimumThreatLevel=20;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.Supression_Resist_Percent, 0.4f);
			mods [1] = new Modifier (Mod_Subclass_Value.Immobilization_Resist_Percent, 0.8f);
			mods [2] = new Modifier (Mod_Subclass_Value.Piercing_Resist_Percent, 0.4f);
			rarityMod=0.15f;
			break;
		case 35:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.All_Status_Resist;
			minimumThreatLevel=20;
			mods = new Modifier [3];
			mods [0] = new Modifier (Mod_Subclass_Value.Supression_Resist_Percent, 0.4f);
			mods [1] = new Modifier (Mod_Subclass_Value.Immobilization_Resist_Percent, 0.4f);
			mods [2] = new Modifier (Mod_Subclass_Value.Piercing_Resist_Percent, 0.8f);
			rarityMod=0.15f;
			break;
		// Id 36 pairs the ChainAttack trait with a value of 2 additional targets, gated at threat
		// 7. Its description is "Attack can chain to multiple targets" followed by "Chain Attack
		// Strike 2 additional Target".
		case 36:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.Chain_atk;
			minimumThreatLevel=7;
			mods = new Modifier [2];
			mods [0] = new Modifier (Mod_Subclass_Bool.ChainAttack,true);
			mods [1] = new Modifier (Mod_Subclass_Value.Additional_Chain_Targets, 2.0f);
			rarityMod=0.4f;
			break;
		// Id 37 pairs the SplashDMG trait with a Splash_Range of 15, gated at threat 5. The range
		// prints as a plain number ("range of 15"), not as a percent.
		case 37:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = false;
			perkClass = PerkClass.Splash_atk;
			minimumThreatLevel=5;
			mods = new Modifier [2];
			mods [0] = new Modifier (Mod_Subclass_Bool.SplashDMG,true);
			mods [1] = new Modifier (Mod_Subclass_Value.Splash_Range, 15.0f);
			rarityMod=0.4f;
			break;
		// Id 41 has no modifiers, so its whole description comes from the unique-perk switch:
		// "Presence of Ballistic Warfactory Located".
		case 41:
			rarityWeight = 20;
			uniquePerk = true;
			positivePerk = false;
			mapUniquePerk=MapUniquePerks.Extra_Factory;
			perkClass = PerkClass.Extra_Factory;
			minimumThreatLevel=10;
			rarityMod=0.4f;
			break;
		// Ids 42 and 43 add no modifiers and are not unique, so PerkDescription returns an empty
		// string for them. Their only effect is carried in quantityMod or commandMod.
		case 42:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = true;
			perkClass = PerkClass.none;
			quantityMod=0.35f;
			break;
		case 43:
			rarityWeight = 20;
			uniquePerk = false;
			positivePerk = true;
			perkClass = PerkClass.none;
			commandMod=0.25f;
			break;
		// Ids 44 and 45 follow the shape of id 41 for the energy and rail factories, with
		// thresholds 12 and 14 and rarityMod 0.17 and 0.2.
		case 44:
			rarityWeight = 20;
			uniquePerk = true;
			positivePerk = false;
			mapUniquePerk=MapUniquePerks.Extra_Energy_Factory;
			perkClass = PerkClass.Energy_Factroy;
			minimumThreatLevel=12;
			rarityMod=0.17f;
			break;
		case 45:
			rarityWeight = 20;
			uniquePerk = true;
			positivePerk = false;
			mapUniquePerk=MapUniquePerks.Extra_Rail_Factory;
			perkClass = PerkClass.Rail_Factory;
			minimumThreatLevel=14;
			rarityMod=0.2f;
			break;
		// Ids 46 to 54 select objectives. Each is positive and unique, with weight 3 instead of
		// 20, a threshold between 1 and 10, and no modifiers or rarityMod.
		case 46:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.Escort;
			perkClass = PerkClass.Escort;
			minimumThreatLevel=1;
			break;
		case 47:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.Collect;
			perkClass = PerkClass.Collect;
			minimumThreatLevel=1;
			break;
		case 48:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.Obelisk;
			perkClass = PerkClass.Obelisk;
			minimumThreatLevel=5;
			break;
		case 49:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.Super_Unit;
			perkClass = PerkClass.SuperUnit;
			minimumThreatLevel=8;
			break;
		case 50:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.Supply_Truck;
			perkClass = PerkClass.SupplyTruck;
			minimumThreatLevel=7;
			break;
		case 51:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.Survival;
			perkClass = PerkClass.Survival;
			minimumThreatLevel=6;
			break;
		case 52:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.Union_Presence;
			perkClass = PerkClass.UnionPresence;
			minimumThreatLevel=10;
			break;
		case 53:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.All_Out_War;
			perkClass = PerkClass.AllOutWar;
			minimumThreatLevel=6;
			break;
		case 54:
			rarityWeight = 3;
			uniquePerk = true;
			positivePerk = true;
			mapUniquePerk=MapUniquePerks.Capture_and_Hold;
			perkClass = PerkClass.CaptureAndHold;
			minimumThreatLevel=6;
			break;
		// Any other id, including negatives and values above 54, only logs and returns normally.
		// The object keeps weight 0, an empty mods array and uniquePerk false, so its description
		// is an empty string.
		default:
			Debug.Log("Error: Unknown Map perk");
			break;
		}
	}
	
	// generate a perk discribtion
	public string PerkDescription(){
		
		// Every fragment appended below begins with "\n". A non-empty result therefore starts with
		// a line break, and each modifier and the objective gets its own line.
		string desc=string.Empty;
		// Lines come out in the order the constructor filled mods, so reordering the array entries
		// reorders the text.
		foreach(Modifier perk in mods){
			// modTrait decides which enum is read. When false, modifier and magnitude select a
			// numeric line; when true, only modBool is read and magnitude is ignored.
			if (!perk.modTrait) {
				// Three patterns repeat below. Flat cases print the absolute magnitude with
				// "points". Percent cases print Increase or Reduce followed by a percent. Scale
				// cases print a percent followed by more or less. The sign shows up only in the
				// word, so a DMG_Scale of -0.25 reads "25.00% less Damage".
				switch (perk.modifier) {
				case Mod_Subclass_Value.Splash_Range:
					// For id 37 this gives "Splash Attack Strike enemy with range of 15". The
					// range is printed raw, without scaling by 100.
					desc += "\nSplash Attack Strike enemy with range of " + Mathf.Abs (perk.magnitude).ToString ();
					break;
				case Mod_Subclass_Value.Additional_Chain_Targets:
					// Id 36 prints "Chain Attack Strike 2 additional Target", because the float 2
					// formats without decimals.
					desc += "\nChain Attack Strike " + Mathf.Abs (perk.magnitude).ToString () +" additional Target";
					break;
				case Mod_Subclass_Value.HP_Recov_MaxPercent:
					desc += "\nRegenerate " + PercentConversion(perk.magnitude)+ " Max HP per second";
					break;
				case Mod_Subclass_Value.HP_Recov_CurrentPercent:
					desc += "\nRegenerate " + PercentConversion(perk.magnitude)+ " Current HP per second";
					break;
				case Mod_Subclass_Value.HP_Recov_LostPercent:
					desc += "\nRegenerate " + PercentConversion(perk.magnitude)+ " Lost HP per second";
					break;
				case Mod_Subclass_Value.HP_Recov_Flat:
					desc +="\nRegenerate " + Mathf.Abs (perk.magnitude).ToString()+" HP points per second";
					break;
				case Mod_Subclass_Value.HP_Recov_PercentScale:
					desc +="\n"+Increase_Decrease(perk.magnitude) + " HP regeneration by " + PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.HP_Recov_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" HP regeneration";
					break;
				case Mod_Subclass_Value.HP_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Max HP by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.HP_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Max HP by "+PercentConversion(perk.magnitude);
					break;
				// The HP ladder lands here; id 2's 0.8 becomes "80.00% more Max HP".
				case Mod_Subclass_Value.HP_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Max HP";
					break;
				case Mod_Subclass_Value.Mana_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Max Power by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Mana_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Max Power by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Mana_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Max Power";
					break;
				case Mod_Subclass_Value.Mana_Recov_MaxPercent:
					desc += "\nRegenerate " + PercentConversion(perk.magnitude)+ " Max Power per second";
					break;
				case Mod_Subclass_Value.Mana_Recov_CurrentPercent:
					desc += "\nRegenerate " + PercentConversion(perk.magnitude)+ " Current Power per second";
					break;
				case Mod_Subclass_Value.Mana_Recov_LostPercent:
					desc += "\nRegenerate " + PercentConversion(perk.magnitude)+ " Lost Power per second";
					break;
				case Mod_Subclass_Value.Mana_Recov_Flat:
					desc +="\nRegenerate " + Mathf.Abs (perk.magnitude).ToString()+" Power points per second";
					break;
				case Mod_Subclass_Value.Mana_Recov_PercentScale:
					desc +="\n"+Increase_Decrease(perk.magnitude) + " Power regeneration by " + PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Mana_Recov_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Power regeneration";
					break;
				case Mod_Subclass_Value.ES_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Max Shield by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.ES_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Max Shield by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.ES_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Max Shield";
					break;
				case Mod_Subclass_Value.ES_Recov_Delay_Percent:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Shield recharge delay";
					break;
				case Mod_Subclass_Value.Armor_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Armor by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Armor_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Armor by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Armor_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Armor";
					break;
				case Mod_Subclass_Value.PrimaryDefense_Percent:
					desc +="\n"+Increase_Decrease(perk.magnitude)+ " Primary Defense by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Reactive_BallisticDMG_Flat:
					desc +="\nEmeny attacking take " + Mathf.Abs (perk.magnitude).ToString() + " points of reflected Ballistic Damage";
					break;
				case Mod_Subclass_Value.Reactive_BallisticDMG_Percent:
					desc +="\nEmeny attacking take " + PercentConversion(perk.magnitude) + " increased reflected Ballistic Damage";
					break;
				case Mod_Subclass_Value.Reactive_Suppression_Efficiency_Percent:
					desc +="\nIncrease Suppression efficiency for Reflected damage by " + PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Reactive_EnergyDMG_Flat:
					desc +="\nEmeny attacking take " + Mathf.Abs (perk.magnitude).ToString() + " points of reflected Energy Damage";
					break;
				case Mod_Subclass_Value.Reactive_EnergyDMG_Percent:
					desc +="\nEmeny attacking take " + PercentConversion(perk.magnitude) + " increased reflected Energy Damage";
					break;
				case Mod_Subclass_Value.Reactive_Immobilization_Efficiency_Percent:
					desc +="\nIncrease Immobilization efficiency for Reflected damage by " + PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Reactive_RailDMG_Flat:
					desc +="\nEmeny attacking take " + Mathf.Abs (perk.magnitude).ToString() + " points of reflected Rail Damage";
					break;
				case Mod_Subclass_Value.Reactive_RailDMG_Percent:
					desc +="\nEmeny attacking take " + PercentConversion(perk.magnitude) + " increased reflected Rail Damage";
					break;
				case Mod_Subclass_Value.Reactive_Piercing_Efficiency_Percent:
					desc +="\nIncrease Piercing efficiency for Reflected damage by " + PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.DeflectorRating_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Deflector Rating by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.DeflectorRating_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Deflector Rating by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.DeflectorRating_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Deflector Rating";
					break;
				// The wording here and in the next case is fixed at "Reduce" whatever the sign,
				// and the printed number is the absolute value. A magnitude of 5 and one of -5
				// therefore produce identical text.
				case Mod_Subclass_Value.DeflectorThreshold_Flat:
					desc +="\nReduce Deflector Threshold by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.DeflectorThreshold_Percent:
					desc +="\nReduce Deflector Threshold by "+PercentConversion(perk.magnitude);
					break;
				// Reached by resist ids 21 to 29 and 38 to 40. Id 24's first entry reads "Increase
				// Ballistic Resistence by 60 points".
				case  Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Ballistic Resistence by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.BallisticDMG_Resist_Rating_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Ballistic Resistence by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Supression_Resist_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " suppression Resistence by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				// Reached by ids 30 to 35 through their first entry.
				case Mod_Subclass_Value.Supression_Resist_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " suppression Resistence by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Energy Resistence by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.EnergyDMG_Resist_Rating_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Energy Resistence by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Immobilization_Resist_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Immobilization Resistence by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Immobilization_Resist_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Immobilization Resistence by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.RailDMG_Resist_Rating_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Rail Resistence by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.RailDMG_Resist_Rating_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Rail Resistence by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Piercing_Resist_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Piercing Resistence by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Piercing_Resist_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Piercing Resistence by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.MoveSpeed_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " MoveSpeed by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.MoveSpeed_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " MoveSpeed by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.MoveSpeed_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" MoveSpeed";
					break;
				case Mod_Subclass_Value.WeaponRange_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Weapon Range by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.WeaponRange_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Weapon Range by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.WeaponRange_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Weapon Range";
					break;
				case Mod_Subclass_Value.FireRate_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Fire Rate by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.FireRate_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Fire Rate by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.FireRate_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Fire Rate";
					break;
				case Mod_Subclass_Value.Aim_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Aim Speed by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Aim_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Aim Speed by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Aim_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Aim Speed";
					break;
				case Mod_Subclass_Value.BallisticDMG_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Ballistic Damage by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.BallisticDMG_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Ballistic Damage by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.BallisticDMG_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Ballistic Damage";
					break;
				case Mod_Subclass_Value.EnergyDMG_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Energy Damage by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.EnergyDMG_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Energy Damage by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.EnergyDMG_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Energy Damage";
					break;
				case Mod_Subclass_Value.RailDMG_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Rail Damage by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.RailDMG_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Rail Damage by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.RailDMG_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Rail Damage";
					break;
				case Mod_Subclass_Value.DMG_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Damage by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.DMG_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Damage";
					break;
				case Mod_Subclass_Value.Ballistic_Penetration_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Ballistic Penetration by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Ballistic_Penetration_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Ballistic Penetration by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Energy_Penetration_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Energy Penetration by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Energy_Penetration_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Energy Penetration by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Rail_Penetration_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Rail Penetration by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Rail_Penetration_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Rail Penetration by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Suppression_Efficiency_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Suppression Efficiency by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Immobilization_Efficiency__Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Immobilization Efficiency by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Piercing_Efficiency_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Piercing Efficiency by "+PercentConversion(perk.magnitude);
					break;
				// The word is fixed at "Decrease" regardless of sign; the figure is the absolute
				// value.
				case Mod_Subclass_Value.ManaCost_Flat:
					desc +="\nDecrease Power Cost by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.ManaCost_Percent:
					// PercentConversion takes the absolute value, so a magnitude of 0.2 or -0.2
					// both print "20.00%". The word stays "Decrease".
					desc +="\nDecrease Power Cost by "+PercentConversion(-perk.magnitude);
					break;
				case Mod_Subclass_Value.ManaCost_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Power Cost";
					break;
				case Mod_Subclass_Value.Recharge_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Recharge speed by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Recharge_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Recharge speed by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Recharge_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" recharge speed";
					break;
				// Like the power-cost lines, both deploy-delay lines fix the word "Decrease" and
				// print the absolute value.
				case Mod_Subclass_Value.Deploy_Delay_Flat:
					desc +="\nDecrease Deploy Delay by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Deploy_Delay_Percent:
					desc +="\nDecrease Deploy Delay by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Deploy_Delay_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" Deploy Delay";
					break;
				case Mod_Subclass_Value.Unit_LifeSpan_Flat:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " LifeSpan by "+Mathf.Abs(perk.magnitude).ToString()+" seconds";
					break;
				case Mod_Subclass_Value.Unit_LifeSpan_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " LifeSpan by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Unit_LifeSpan_Scale:
					desc +="\n"+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" LifeSpan";
					break;
				// Fixed "Increase" wording; the figure is the absolute magnitude in points.
				case Mod_Subclass_Value.Tension_When_Built:
					desc +="\nIncrease Tension by "+Mathf.Abs(perk.magnitude).ToString()+" points";
					break;
				case Mod_Subclass_Value.Damage_Taken_Scale:
					// This text has a space right after the line break, so the line starts with "
					// Take".
					desc +="\n Take "+PercentConversion(perk.magnitude)+" "+More_Less(perk.magnitude)+" damage";
					break;

				case Mod_Subclass_Value.Buff_Duration:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Buff Duration by "+PercentConversion(perk.magnitude);
					break;
				case Mod_Subclass_Value.Buff_Effect:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Buff effect by "+PercentConversion(perk.magnitude);
					break;
				// Ids 16 to 19 arrive here; id 16's 0.3 reads "Increase Damage's effectiveness in
				// triggering status effect by 30.00%".
				case Mod_Subclass_Value.DMG_Effect_Efficiency_Percent:
					desc +="\n" + Increase_Decrease(perk.magnitude) + " Damage's effectiveness in triggering status effect by "+PercentConversion(perk.magnitude);
					break;
				// An unmatched value adds no text. It logs "unknown class" plus the text built so
				// far, and the loop moves on to the next modifier.
				default:
					Debug.Log("unknown class");
					Debug.Log(desc);
					break;
				}
			}else{
				// Trait lines are fixed sentences. Figures such as 4%, 30% or 5s inside them are
				// only text and are not taken from magnitude.
				switch(perk.modBool){
				case  Mod_Subclass_Bool.Additional_Ballistic_Turret:
					desc+="\nCritical Structure gain an additional ballistic turrent";
					break;
				case Mod_Subclass_Bool.Additional_Energy_Turret:
					desc+="\nCritical Structure gain an additional energy turrent";
					break;
				case Mod_Subclass_Bool.Agitation:
					desc+="\nTaking damage reduce firepower by 4%";
					break;
				case Mod_Subclass_Bool.Enrage:
					desc+="\nTaking damage increase firepower by 4%";
					break;
				case Mod_Subclass_Bool.Attentive:
					desc+="\nWhen HP is full, take 30% less damage";
					break;
				case Mod_Subclass_Bool.Beyond_Death:
					desc+="\nDelay death by 5s";
					break;
				case Mod_Subclass_Bool.ChainAttack:
					desc+="\nAttack can chain to multiple targets";
					break;
				case Mod_Subclass_Bool.Critical_Overload:
					desc+="\nWhen low on HP, deal 30% more damage";
					break;
				case Mod_Subclass_Bool.Ethereal:
					desc+="\nUnaffected by Buff and Debuff Effects";
					break;
				case Mod_Subclass_Bool.Excited:
					desc+="\nIncrease FireRate with each fire shot";
					break;
				case Mod_Subclass_Bool.Feeble:
					desc+="\nDecrease FireRate with each fire shot";
					break;
				case Mod_Subclass_Bool.Inconsistent_Structure:
					desc+="\nWhen low on HP, take 30% more damage";
					break;
				case Mod_Subclass_Bool.Inspiring:
					desc+="\nDeath will increase nearby friendly unit's fire rate";
					break;
				case Mod_Subclass_Bool.Negligence:
					desc+="\nTake double damage when on full HP";
					break;
				case Mod_Subclass_Bool.Focus_Fire:
					desc+="\nWill focus fire painted target, will follow you otherwise";
					break;
				case Mod_Subclass_Bool.OverCautions:
					desc+="\nDeath of nearby friendly unit will reduce fire power";
					break;
				case Mod_Subclass_Bool.Reckless:
					desc+="\nCannot be controlled, will aggressively search for enemies";
					break;
				case Mod_Subclass_Bool.Selective_Phasing:
					desc+="\nImmune to Debuff";
					break;
				case Mod_Subclass_Bool.SplashDMG:
					desc+="\nAttack Deal splash damage";
					break;
				case Mod_Subclass_Bool.Valued:
					desc+="\nDeath will reduce nearby friendly unit's fire rate";
					break;
				case Mod_Subclass_Bool.Vengeful:
					desc+="\nDeath of nearby friendly unit increase damage output";
					break;
				case Mod_Subclass_Bool.Reactive_Charge:
					desc+="\nCharge towards attacker when Idle";
					break;
				case Mod_Subclass_Bool.Dispersion_Plating:
					desc+="\nTake 50% less damage from multiTarget attacks";
					break;
				case Mod_Subclass_Bool.Biased_Plating:
					desc+="\nTake 50% more damage from multiTarget attacks";
					break;
				case Mod_Subclass_Bool.Automated_Refinement:
					desc+="\nIncreased weaponRange when Idle \nIncreased Movement Speed when Idle";
					break;
				case Mod_Subclass_Bool.Gathering_Rust:
					desc+="\nDecreased damage when Idle";
					break;
				case Mod_Subclass_Bool.Ballistic_to_Energy_Conversion:
					desc+="\nConvert half of Ballistic Damage into Energy Damage";
					break;
				case Mod_Subclass_Bool.Ballistic_to_Rail_Conversion:
					desc+="\nConvert half of Ballistic Damage into Rail Damage";
					break;
				case Mod_Subclass_Bool.Energy_to_Ballistic_Conversion:
					desc+="\nConvert half of Energy Damage into Ballistic Damage";
					break;
				case Mod_Subclass_Bool.Energy_to_Rail_Conversion:
					desc+="\nConvert half of Energy Damage into Rail Damage";
					break;
				case Mod_Subclass_Bool.Rail_to_Ballistic_Conversion:
					desc+="\nConvert half of Rail Damage into Ballistic Damage";
					break;
				case Mod_Subclass_Bool.Rail_to_Energy_Conversion:
					desc+="\nConvert half of Rail Damage into Energy Damage";
					break;
				// Ids 13 to 15 reach these three conversion traits before their matching
				// damage-scale line.
				case Mod_Subclass_Bool.Convert_to_Ballistic:
					desc+="\nConvert half of all Damage into Ballistic Damage";
					break;
				case Mod_Subclass_Bool.Convert_to_Energy:
					desc+="\nConvert half of all Damage into Energy Damage";
					break;
				case Mod_Subclass_Bool.Convert_to_Rail:
					desc+="\nConvert half of all Damage into Rail Damage";
					break;
				case Mod_Subclass_Bool.Can_Cast_CrushAtk:
					desc+="\nUnit can boost speed and damage enemy by contact";
					break;
				case Mod_Subclass_Bool.Retailiztion_Targeting:
					desc+="\nRetaliate against attacker ignoring weapon range";
					break;
					
				// An unmatched trait logs and adds no text; the loop continues.
				default:
					Debug.Log("perk discribtion error, unknown perk");
					break;
				}
			}
			
		}
		// The objective line is appended after all modifier lines, so it always comes last. Mods
		// are empty for every shown unique id, so for them it is the only line.
		if (uniquePerk) {
			
			
			switch (mapUniquePerk) {
			case MapUniquePerks.Escort:
				desc+="\nEscort convoy to its destination";
				break;
			case MapUniquePerks.Capture_and_Hold:
				desc+="\nCapture and Hold the key Stratagy point";
				break;
			case MapUniquePerks.Extra_Factory:
				desc+="\nPresence of Ballistic Warfactory Located";
				break;
			case MapUniquePerks.Extra_Energy_Factory:
				desc+="\nPresence of Energy Warfactory Located";
				break;
			case MapUniquePerks.Extra_Rail_Factory:
				desc+="\nPresence of Rail Warfactory Located";
				break;
			case MapUniquePerks.Collect:
				desc+="\nInvestigate marked locations";
				break;
			case MapUniquePerks.Obelisk:
				desc+="\nDormant Obelisk detected";
				break;
			case MapUniquePerks.Super_Unit:
				desc+="\nYou are supplied with a powerful experimental unit.";
				break;
			case MapUniquePerks.Survival:
				desc+="\nSurvive!";
				break;
			case MapUniquePerks.Union_Presence:
				desc+="\nPresence of Union forces detected.";
				break;
			case MapUniquePerks.All_Out_War:
				desc+="\nWarzone, constant reinforcement and a higher threat.";
				break;
			case MapUniquePerks.Supply_Truck:
				desc+="\nEnemy supply vehicle detected.";
				break;
			// END adds no text and logs its own message, so a run that reaches it can be told
			// apart from an unlisted value in the log.
			case MapUniquePerks.END:
				Debug.Log("Error: invalid map modifier");
				break;
			default:
				Debug.Log("Error: unknown map modifier");
				Debug.Log(mapUniquePerk);
				break;
			}
		}
		// This is an empty string for ids 42 and 43 and for any unknown id.
		return desc;
	}
	
	/// <summary>
	/// Zero counts as non-negative and yields "Increase". Callers pair this word with an
	/// absolute-value figure, so a flat -10 reads "Reduce ... by 10 points".
	/// </summary>
	public string Increase_Decrease(float e){
		if (e >= 0) {
			return "Increase";
		}else{
			return "Reduce";
		}
	}
	/// <summary>
	/// Uses the same sign rule for the comparative word: 0 and above give "more", anything below 0
	/// gives "less".
	/// </summary>
	public string More_Less(float e){
		if (e >= 0) {
			return "more";
		}else{
			return "less";
		}
	}
	
	
	/// <summary>
	/// Scales a fraction to a percent, drops the sign and keeps two decimals. 0.15 gives "15.00%"
	/// and -0.5 gives "50.00%". The small float error in 0.15f*100 is rounded away by F2, which
	/// uses the current culture's decimal separator.
	/// </summary>
	public string PercentConversion(float m){
		float temp = Mathf.Abs(m*100f);
		string percentage=temp.ToString("F2")+"%";
		return percentage;
	}
}
