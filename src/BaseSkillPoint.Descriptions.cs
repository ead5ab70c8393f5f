/*
 * Turns a skill point's modifiers into the multi-line text shown to the player.
 * SkillPointDescription walks the class's mods collection and picks a sentence template for each
 * modifier by its numeric or boolean kind. It fills in the magnitude through PercentConversion or
 * a plain absolute value, and the target group through ItemTypetoString. More_Less and
 * Increase_Decrease choose a direction word from the sign for the few templates that vary with it.
 * Nothing is stored, so every call rebuilds the string from mods.
 */
using UnityEngine;
using System.Xml.Serialization;

public partial class BaseSkillPoint {
	/// <summary>
	/// Formats a fractional magnitude as a percentage with two decimals and drops its sign: 0.05
	/// gives "5.00%" and -0.125 gives "12.50%". Because the sign is lost here, each template
	/// carries the direction in its own words, either fixed in the text or chosen by More_Less or
	/// Increase_Decrease. The "F2" format follows the current culture, so the decimal separator can
	/// differ between machines.
	/// </summary>
	public string PercentConversion(float m) {
		float p = Mathf.Abs (m * 100f);
		string p2 = p.ToString ("F2") + "%";

		return p2;
	}



	/// <summary>
	/// Appends one line per modifier and starts each line with a newline. A non-empty result
	/// therefore begins with "\n", and an empty mods collection yields an empty string. Modifiers
	/// are described in the order mods enumerates them, and nothing is merged, so two modifiers of
	/// the same kind produce two separate lines.
	/// </summary>
	public string SkillPointDescription(){
		string header = string.Empty;

		// mods is only read here, so the description can be rebuilt at any time without changing
		// the skill point.
		foreach(Modifier mod in mods) {
			// modTrait decides which enum is read. False uses the numeric modifier kind with its
			// magnitude and tags. True uses the boolean modBool kind, whose lines are fixed text
			// with no magnitude or target group.
			if (!mod.modTrait) {
				switch (mod.modifier) {
				// Percent-of-pool regeneration puts the percentage before the target group:
				// magnitude 0.02 with tags {Vehicle} reads "Regenerate 2.00% Vehicle Max HP per
				// second". ItemTypetoString supplies its own leading spaces. When it returns null
				// for the all-units array, string concatenation treats the null as empty.
				case Mod_Subclass_Value.HP_Recov_MaxPercent:
					{
						header += "\nRegenerate " + PercentConversion (mod.magnitude) + ItemTypetoString (mod.objTags) + " Max HP per second";
						break;
					}
				case Mod_Subclass_Value.HP_Recov_CurrentPercent:
					{
						header += "\nRegenerate " + PercentConversion (mod.magnitude) + ItemTypetoString (mod.objTags) + " Current HP per second";
						break;
					}
				case Mod_Subclass_Value.HP_Recov_LostPercent:
					{
						header += "\nRegenerate " + PercentConversion (mod.magnitude) + ItemTypetoString (mod.objTags) + " Lost HP per second";
						break;
					}
				// Flat values are printed with float's default ToString rather than "F2", so 3
				// shows as "3" and 2.5 as "2.5", again without a sign. In this template the target
				// group text comes before the verb.
				case Mod_Subclass_Value.HP_Recov_Flat:
					{
						header += "\n" + ItemTypetoString (mod.objTags) + "Regenerate " + Mathf.Abs(mod.magnitude).ToString () + " HP points per second";
						break;
					}
				// Percent entries read "Increase ... by X%", while the matching Scale entries read
				// "X% more ...". With the all-units tags and a magnitude of 0.1,
				// HP_Recov_PercentScale gives "Increase HP regeneration by 10.00%" and
				// HP_Recov_Scale gives "10.00% more HP regeneration".
				case Mod_Subclass_Value.HP_Recov_PercentScale:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " HP regeneration by " + PercentConversion(mod.magnitude);							
						break;
					}
				case Mod_Subclass_Value.HP_Recov_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " HP regeneration";
						break;
					}
				// Example: magnitude 50 with tags {Core} gives "Increase Commander Unit Max HP by
				// 50 points".
				case Mod_Subclass_Value.HP_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Max HP by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.HP_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Max HP by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.HP_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Max HP";
						break;
					}
				case Mod_Subclass_Value.Mana_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Max Power by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Mana_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Max Power by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Mana_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Max Power";
						break;
					}
				case Mod_Subclass_Value.Mana_Recov_MaxPercent:
					{
						header += "\nRegenerate " + PercentConversion(mod.magnitude) + ItemTypetoString(mod.objTags) + " Max Power per second";
						break;
					}
				case Mod_Subclass_Value.Mana_Recov_CurrentPercent:
					{
						header += "\nRegenerate " + PercentConversion(mod.magnitude) + ItemTypetoString(mod.objTags) + " Current Power per second";
						break;
					}
				case Mod_Subclass_Value.Mana_Recov_LostPercent:
					{
						header += "\nRegenerate " + PercentConversion(mod.magnitude) + ItemTypetoString(mod.objTags) + " Lost Power per second";
						break;
					}
				case Mod_Subclass_Value.Mana_Recov_Flat:
					{
						header += "\n" + ItemTypetoString (mod.objTags) + "Regenerate " + Mathf.Abs(mod.magnitude).ToString () + " Power points per second";
						break;
					}
				case Mod_Subclass_Value.Mana_Recov_PercentScale:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Power regeneration by " + PercentConversion(mod.magnitude);							
						break;
					}
				case Mod_Subclass_Value.Mana_Recov_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Power regeneration";
						break;
					}
				case Mod_Subclass_Value.ES_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Max Shield by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.ES_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Max Shield by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.ES_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Max Shield";
						break;
					}
				// The word "less" is fixed in this template, so the sign of the magnitude does not
				// change the sentence.
				case Mod_Subclass_Value.ES_Recov_Delay_Percent:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " less" + ItemTypetoString(mod.objTags) + " Shield recharge delay";
						break;
					}
				case Mod_Subclass_Value.Armor_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Armor by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Armor_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Armor by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Armor_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Armor";
						break;
					}
				case Mod_Subclass_Value.PrimaryDefense_Percent:	
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Primary Defense by " + PercentConversion(mod.magnitude);
						break;
					}

				// Reactive entries describe damage returned to whoever attacks the tagged group.
				// Flat shows points and Percent shows the increase, and neither shows a sign.
				case Mod_Subclass_Value.Reactive_BallisticDMG_Flat:
					{
						header += "\nEmeny attacking" + ItemTypetoString(mod.objTags) + " take " + Mathf.Abs(mod.magnitude).ToString() + " points of reflected Ballistic Damage";
						break;
					}
				case Mod_Subclass_Value.Reactive_BallisticDMG_Percent:
					{
						header += "\nEmeny attacking" + ItemTypetoString(mod.objTags) + " take " + PercentConversion(mod.magnitude) + " increased reflected Ballistic Damage";
						break;
					}
				// Efficiency lines put the target group after "for": tags {Hull} with 0.15 give
				// "Increase Suppression efficiency for Commander Hull Reflected damage by 15.00%".
				case Mod_Subclass_Value.Reactive_Suppression_Efficiency_Percent:
					{
						header += "\nIncrease Suppression efficiency for" + ItemTypetoString(mod.objTags) + " Reflected damage by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Reactive_EnergyDMG_Flat:
					{
						header += "\nEmeny attacking" + ItemTypetoString(mod.objTags) + " take " + Mathf.Abs(mod.magnitude).ToString() + " points of reflected Energy Damage";
						break;
					}
				case Mod_Subclass_Value.Reactive_EnergyDMG_Percent:
					{
						header += "\nEmeny attacking" + ItemTypetoString(mod.objTags) + " take " + PercentConversion(mod.magnitude) + " increased reflected Energy Damage";
						break;
					}
				case Mod_Subclass_Value.Reactive_Immobilization_Efficiency_Percent:
					{
						header += "\nIncrease Immobilization efficiency for" + ItemTypetoString(mod.objTags) + " Reflected damage by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Reactive_RailDMG_Flat:
					{
						header += "\nEmeny attacking" + ItemTypetoString(mod.objTags) + " take " + Mathf.Abs(mod.magnitude).ToString() + " points of reflected Rail Damage";
						break;
					}
				case Mod_Subclass_Value.Reactive_RailDMG_Percent:
					{
						header += "\nEmeny attacking" + ItemTypetoString(mod.objTags) + " take " + PercentConversion(mod.magnitude) + " increased reflected Rail Damage";
						break;
					}
				case Mod_Subclass_Value.Reactive_Piercing_Efficiency_Percent:
					{
						header += "\nIncrease Piercing efficiency for" + ItemTypetoString(mod.objTags) + " Reflected damage by " + PercentConversion(mod.magnitude);
						break;
					}

				case Mod_Subclass_Value.DeflectorRating_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Deflector Rating by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.DeflectorRating_Percent:	
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Deflector Rating by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.DeflectorRating_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Deflector Rating"; 
						break;
					}
				// Deflector Threshold lines use a fixed "Reduce", so a positive magnitude is
				// presented as a reduction.
				case Mod_Subclass_Value.DeflectorThreshold_Flat:
					{
						header += "\nReduce" + ItemTypetoString(mod.objTags) + " Deflector Threshold by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.DeflectorThreshold_Percent:
					{
						header += "\nReduce" + ItemTypetoString(mod.objTags) + " Deflector Threshold by " + PercentConversion(mod.magnitude);
						break;
					}

				case Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Ballistic Resistence by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.BallisticDMG_Resist_Rating_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Ballistic Resistence by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Supression_Resist_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Supression Resistence by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Supression_Resist_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Supression Resistence by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Energy Resistence by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.EnergyDMG_Resist_Rating_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Energy Resistence by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Immobilization_Resist_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Immobilization Resistence by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Immobilization_Resist_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Immobilization Resistence by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.RailDMG_Resist_Rating_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Rail Resistence by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.RailDMG_Resist_Rating_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Rail Resistence by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Piercing_Resist_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Piercing Resistence by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Piercing_Resist_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Piercing Resistence by " + PercentConversion(mod.magnitude);
						break;
					}

				// MoveSpeed entries take their verb from the sign. With the all-units tags,
				// magnitude -2 as MoveSpeed_Flat gives "Reduce MoveSpeed by 2 points". A magnitude
				// of 0 counts as an increase.
				case Mod_Subclass_Value.MoveSpeed_Flat:
					{
						header += "\n" + Increase_Decrease(mod.magnitude) + ItemTypetoString(mod.objTags) + " MoveSpeed by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;	
					}
				case Mod_Subclass_Value.MoveSpeed_Percent:
					{
						header += "\n" + Increase_Decrease(mod.magnitude) + ItemTypetoString(mod.objTags) + " MoveSpeed by " + PercentConversion(mod.magnitude);
						break;
					}
				// PercentConversion supplies the size and More_Less the direction: -0.2 gives
				// "20.00% less MoveSpeed" and 0.2 gives "20.00% more MoveSpeed".
				case Mod_Subclass_Value.MoveSpeed_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " " + More_Less(mod.magnitude) + ItemTypetoString(mod.objTags) + " MoveSpeed";
						break;
					}
				case Mod_Subclass_Value.WeaponRange_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Weapon Range by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.WeaponRange_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Weapon Range by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.WeaponRange_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Weapon Range"; 
						break;
					}
				case Mod_Subclass_Value.FireRate_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Fire Rate by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.FireRate_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Fire Rate by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.FireRate_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Fire Rate"; 
						break;
					}
				case Mod_Subclass_Value.Aim_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Aim Speed by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Aim_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Aim Speed by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Aim_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Aim Speed"; 
						break;
					}
				case Mod_Subclass_Value.BallisticDMG_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Ballistic Damage by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.BallisticDMG_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Ballistic Damage by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.BallisticDMG_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Ballistic Damage"; 
						break;
					}
				case Mod_Subclass_Value.EnergyDMG_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Energy Damage by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.EnergyDMG_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Energy Damage by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.EnergyDMG_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Energy Damage"; 
						break;
					}
				case Mod_Subclass_Value.RailDMG_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Rail Damage by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.RailDMG_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Rail Damage by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.RailDMG_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Rail Damage"; 
						break;
					}
				case Mod_Subclass_Value.DMG_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Damage by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.DMG_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " Damage"; 
						break;
					}
				case Mod_Subclass_Value.Ballistic_Penetration_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Ballistic Penetration by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Ballistic_Penetration_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Ballistic Penetration by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Energy_Penetration_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Energy Penetration by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Energy_Penetration_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Energy Penetration by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Rail_Penetration_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Rail Penetration by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;
					}
				case Mod_Subclass_Value.Rail_Penetration_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Rail Penetration by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Suppression_Efficiency_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Suppression Efficiency by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Immobilization_Efficiency__Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Immobilization Efficiency by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Piercing_Efficiency_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Piercing Efficiency by " + PercentConversion(mod.magnitude);
						break;
					}

				// Power Cost Flat and Percent use a fixed "Decrease", so the printed line is the
				// same for either sign of the magnitude. ManaCost_Scale below is the Power Cost
				// entry that lets the sign pick its word.
				case Mod_Subclass_Value.ManaCost_Flat:
					{
						header += "\nDecrease" + ItemTypetoString(mod.objTags) + " Power Cost by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;	
					}
				case Mod_Subclass_Value.ManaCost_Percent:
					{
						header += "\nDecrease" + ItemTypetoString(mod.objTags) + " Power Cost by " + PercentConversion(-mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.ManaCost_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " " + More_Less(mod.magnitude) + ItemTypetoString(mod.objTags) + " Power Cost";
						break;
					}
				case Mod_Subclass_Value.Recharge_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Recharge speed by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;	
					}
				case Mod_Subclass_Value.Recharge_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Recharge speed by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Recharge_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " more" + ItemTypetoString(mod.objTags) + " recharge speed";
						break;
					}

				case Mod_Subclass_Value.Deploy_Delay_Flat:
					{
						header += "\nDecrease" + ItemTypetoString(mod.objTags) + " Deploy Delay by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;	
					}
				case Mod_Subclass_Value.Deploy_Delay_Percent:
					{
						header += "\nDecrease" + ItemTypetoString(mod.objTags) + " Deploy Delay by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Deploy_Delay_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude) + " less" + ItemTypetoString(mod.objTags) + " Deploy Delay";
						break;
					}
				// LifeSpan Flat is worded in seconds rather than points.
				case Mod_Subclass_Value.Unit_LifeSpan_Flat:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " LifeSpan by " + Mathf.Abs(mod.magnitude).ToString() + " seconds";
						break;	
					}
				case Mod_Subclass_Value.Unit_LifeSpan_Percent:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " LifeSpan by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Unit_LifeSpan_Scale:
					{
						header += "\n" + PercentConversion(mod.magnitude)+ " more" + ItemTypetoString(mod.objTags) + " LifeSpan";
						break;
					}

				case Mod_Subclass_Value.Tension_When_Built:
					{
						header += "\n" + ItemTypetoString(mod.objTags) + "Increase Tension by " + Mathf.Abs(mod.magnitude).ToString() + " points";
						break;	
					}
				// Here the target group comes before the verb: 0.1 with tags {Core} gives "
				// Commander Unit Take 10.00% less damage" after the newline.
				case Mod_Subclass_Value.Damage_Taken_Scale:
					{
						header += "\n" + ItemTypetoString(mod.objTags) + " Take " + PercentConversion(mod.magnitude) + " less damage";
						break;	
					}
				// Both buff entries treat the magnitude as a fraction, so 0.25 gives 25.00%.
				case Mod_Subclass_Value.Buff_Duration:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Buff Duration by " + PercentConversion(mod.magnitude);
						break;
					}
				case Mod_Subclass_Value.Buff_Effect:
					{
						header += "\nIncrease" + ItemTypetoString(mod.objTags) + " Buff effect by " + PercentConversion(mod.magnitude);
						break;
					}
				// A numeric kind without a case adds no text. It only logs the message and the
				// enum value to the Unity console, so the description leaves that modifier out.
				default:
					{
						Debug.Log ("error:unknown property");
						Debug.Log (mod.modifier);
						break;
					}
				}
			}else{
				// Boolean traits have fixed sentences. Figures such as the 5% and 70% in
				// Partial_Shield or the 40 rating in Low_Hp_Defense are literal text here and are
				// not read from the modifier.
				switch(mod.modBool){
				case Mod_Subclass_Bool.Additional_Ballistic_Turret:
					{
						header += "\nCritical Structure gain an additional ballistic turrent"; 
						break;
					}
				case Mod_Subclass_Bool.Additional_Energy_Turret:
					{
						header += "\nCritical Structure gain an additional energy turrent"; 
						break;
					}
				case Mod_Subclass_Bool.Additional_Weapon:
					{
						header += "\nOne additional weapon slot";
						break;
					}
				case Mod_Subclass_Bool.Additional_Hull:
					{
						header += "\nOne additional Hull slot";
						break;
					}
				case Mod_Subclass_Bool.Additional_Ability:
					{
						header += "\nOne additional Ability slot";
						break;
					}
				case Mod_Subclass_Bool.Additional_Deployment:
					{
						header += "\nOne additional Deployment slot";
						break;
					}
				case Mod_Subclass_Bool.Orbital_Recharge:
					{
						header += "\nIgnore power limit, take damage to refill power when power <0.";
						break;
					}
				case Mod_Subclass_Bool.Partial_Shield:
					{
						header += "\nTake 5% less damage when shield is active, shield blocks only 70% of the damage.";
						break;
					}
				case Mod_Subclass_Bool.Deploy_On_HP:
					{
						header += "\nDeployment cost hitpoints instead of power."; 
						break;
					}
				case Mod_Subclass_Bool.Weapon_On_HP:
					{
						header += "\nWeapon reserve hitpoints instead of power."; 
						break;
					}
				case Mod_Subclass_Bool.Armor_On_Hp:
					{
						header += "\nArmor reserve hitpoints instead of power."; 
						break;
					}
				case Mod_Subclass_Bool.Ability_On_Hp:
					{
						header += "\nAbility cost hitpoints instead of power.";
						break;
					}
				case Mod_Subclass_Bool.Ranged_Deployment:
					{
						header += "\nDeployment range is global.";
						break;
					}
				case Mod_Subclass_Bool.Low_Hp_Defense:
					{
						header += "\nCommand unit gain 40 resistance rating to all damage when on low hitpoint, only regenerate hitpoint when on low hitpoint";
						break;
					}
				case Mod_Subclass_Bool.Hp_Convert_DMG:
					{
						header += "\nCommander unit convert hitpoint regeneration into damage, effective hitpoint becomes 1"; 
						break;
					}

				// Unknown boolean kinds are likewise logged and add nothing to the text.
				default:
					{
						Debug.Log ("error:unknown property");
						Debug.Log (mod.modBool);
						break;
					}
				}
			}
		}


		return header;
	}

	/// <summary>
	/// Renders a tag array as the group phrase that is inserted into description lines. Each known
	/// tag contributes its label with a leading space, so the result fits between a verb and a
	/// noun. An empty array gives an empty string.
	/// </summary>
	public string ItemTypetoString (GeneralTags[] tags){
		string cl = string.Empty;

		// This is a reference comparison: only the exact RTS.ItemManager.allUnits instance returns
		// null, which concatenates as nothing and gives lines such as "Increase Max HP by 50
		// points". A separate array that lists the same tags is spelled out tag by tag.
		if (tags == RTS.ItemManager.allUnits) {
			return null;
		}

		// The loop walks the array backwards, so labels appear in reverse of their stored order:
		// {Vehicle, Infantry} yields " Infantry, Vehicle".
		for (int i = tags.Length - 1; i >= 0; i--) {
			switch (tags[i]) {
			case GeneralTags.Core:
				{
					cl += " Commander Unit";
					break;
				}
			case GeneralTags.Building:
				{
					cl += " Building";
					break;
				}
			case GeneralTags.Vehicle:
				{
					cl += " Vehicle";
					break;
				}
			case GeneralTags.Infantry:
				{
					cl += " Infantry";
					break;
				}
			case GeneralTags.Ability:
				{
					cl += " Ability";
					break;
				}
			case GeneralTags.Deployment:
				{
					cl += " Deployment";
					break;
				}
			// Weapon and Hull tags are labelled as commander parts, in line with Core's "Commander
			// Unit".
			case GeneralTags.Weapon: 
				{
					cl += " Commander Weapon";
					break;
				}
			case GeneralTags.Hull: 
				{
					cl += " Commander Hull";
					break;
				}
			// An unrecognised tag is logged and adds no label, but the separator step below still
			// runs. For example, {Vehicle, X, Infantry} gives " Infantry,, Vehicle".
			default:
				{
					Debug.Log ("unknown unit tag");
					Debug.Log (tags [i]);
					break;
				}
			}

			// A comma follows every label except the one from index 0, which is appended last. A
			// single-tag array therefore has no comma.
			if (i != 0) {
				cl += ",";
			}
		}

		return cl;
	}

	/// <summary>
	/// Zero counts as "more" because the test is &gt;= 0. It is paired with PercentConversion,
	/// which has already dropped the sign, so this word alone shows the direction.
	/// </summary>
	public string More_Less(float e){
		if (e >= 0) {
			return "more";
		} else {
			return "less";
		}
	}

	/// <summary>
	/// Uses the same sign rule as More_Less: it returns "Reduce" for negatives and "Increase" for
	/// zero and above.
	/// </summary>
	public string Increase_Decrease(float e){
		if(e>=0){
			return "Increase";
		}else{
			return "Reduce";
		}
	}
}
