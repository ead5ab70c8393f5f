/*
 * Turns a numeric ID into one node of a skill tree, using a switch with one hand-written case per
 * ID. Each case fills the instance fields name, connectedPoints, mods and, for IDs 0–231,
 * description, and some cases also raise notable or keynote. connectedPoints holds neighbour IDs
 * only, so the tree's shape exists here only as numbers spread across these cases. Within a case,
 * mods is created and filled before any description is built, because the text reads the
 * magnitudes back through PercentConversion or SkillPointDescription.
 */
using UnityEngine;
using System;
using RTS;
using System.Xml.Serialization;


public partial class BaseSkillPoint {
	/// <summary>
	/// Builds one skill point from its numeric ID. Each case sets the display name, the IDs of the
	/// points it links to, the modifiers it grants and, in many cases, the tooltip text. Cases that
	/// are not marked notable or keynote leave those flags unchanged. An ID with no case only logs
	/// a message, so name, connectedPoints, mods and description are not assigned here for it.
	/// </summary>
	public BaseSkillPoint(int pointID) {
		// The ID is stored before the switch, so even an ID with no case keeps the number it was
		// asked for.
		skillPointID = pointID;
		// IDs run from 0 to 702 with no gaps. Code elsewhere may refer to a point by its number
		// through connectedPoints, so changing a number means updating every case that lists it.
		switch(pointID){
			// Point 0 lists only 1, and only 129 lists 0, so it joins the tree through those two
			// links alone. Walking 0 then 1 gives Vehicle and Core units 0.04 + 0.03 = 0.07
			// HP_Percent if percent bonuses add together.
			case 0:
				name = "Command and Vehicle Hitpoint+";
				// connectedPoints holds the IDs of neighbouring points. A link is often written on
				// only one of its two ends: 0 lists 1, but 1 lists only 5. Code that walks the
				// tree has to look up links from both directions to see every edge.
				connectedPoints = new int[] {1};
				// The mods array is sized to exactly the number of modifiers assigned below. Every
				// slot up to that length is filled, so a reader of mods can index it without a
				// null check.
				mods = new Modifier[1];
				// Percent magnitudes are stored as fractions: 0.04 means 4%. The tag list limits
				// the bonus to vehicles and the core (commander) unit.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.04f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Core});
				// The description is built after mods[0] is assigned because it reads the
				// magnitude back. The tooltip number therefore always matches the stored value,
				// and changing 0.04 also updates the text.
				description = "Increase Command unit and Vehicle Hitpoint by " +PercentConversion(mods[0].magnitude);
				break;
			// Points 2 and 5 both list 1, so 1 is the fork where the commander path 2–4 and the
			// vehicle path 5–7 split. Both paths end at 8. Point 1 itself names only the vehicle
			// side.
			case 1:
				name = "Command and Vehicle Hitpoint+";
				connectedPoints = new int[] {5};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Core});
				description = "Increase Command unit and Vehicle Hitpoint by " +PercentConversion(mods[0].magnitude);
				break;
			case 2:
				name = "Command Hitpoint+";
				// Point 2 links back to 1 while 1 does not list 2. This is another link recorded
				// on only one side.
				connectedPoints = new int[] {1,3};
				mods = new Modifier[1];
				// Only the Core tag is given here, unlike point 0, which also lists Vehicle. The
				// three commander points 2–4 each add 0.03, a total of 0.09 for the core unit if
				// summed.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Command unit Hitpoint by " +PercentConversion(mods[0].magnitude);
				break;
			case 3:
				name = "Command Hitpoint+";
				connectedPoints = new int[] {2,4};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Command unit Hitpoint by " +PercentConversion(mods[0].magnitude);
				break;
			case 4:
				name = "Command Hitpoint+";
				// Point 4 ends the commander path by listing 8. The vehicle path reaches 8 the
				// same way through 7, and 8 lists both 4 and 7.
				connectedPoints = new int[] {3,8};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Command unit Hitpoint by " +PercentConversion(mods[0].magnitude);
				break;
			case 5:
				// Vehicle-only HP path. A vehicle that takes 0, 1, 5, 6, 7 and 8 collects 0.04 +
				// 0.03 + 0.03 × 3 + 0.05 = 0.21 HP_Percent if the values are summed.
				name = "Vehicle Hitpoint+";
				connectedPoints = new int[] {1,6};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle Hitpoint by " +PercentConversion(mods[0].magnitude);
				break;
			case 6:
				name = "Vehicle Hitpoint+";
				connectedPoints = new int[] {5,7};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle Hitpoint by " +PercentConversion(mods[0].magnitude);
				break;
			case 7:
				name = "Vehicle Hitpoint+";
				connectedPoints = new int[] {6,8};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle Hitpoint by " +PercentConversion(mods[0].magnitude);
				break;
			case 8:
				// Point 8 is listed by 4, 7, 18 and 130, so it is a junction for four routes. No
				// case from 0 to 98 assigns notable or keynote, so named points such as 8, 17 and
				// 21 keep the default values of those flags.
				name = "Optimized Hull Structure";
				connectedPoints = new int[] {4,7};
				// A two-modifier point. mods[0] and mods[1] are both read when the description is
				// built below, so both must be assigned before it.
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Core});
				// A negative Damage_Taken_Scale lowers damage taken. With -0.04, a 100-damage hit
				// would become 96 if the scale is applied multiplicatively as 1 + value.
				mods[1] = new Modifier(Mod_Subclass_Value.Damage_Taken_Scale, -0.04f,new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Core});
				// The text joins the two bonuses with "\n", so the tooltip shows each bonus on its
				// own line.
				description = "Increase Command unit and Vehicle Hitpoint by " +PercentConversion(mods[0].magnitude) + "\nCommand unit and Vehicle take" + PercentConversion(mods[1].magnitude) + "less Damage";
				break;
			// The ballistic group 9–17 has the same shape as the hitpoint group 0–8: an entry
			// point, a three-way fork at 10, two three-point paths, and a merge point. Point 161
			// also lists 9.
			case 9:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {10};
				mods = new Modifier[1];
				// ItemManager.allUnits is passed in place of a hand-built tag list, so this bonus
				// reaches every unit group that set contains.
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.04f, ItemManager.allUnits);
				description = "Increase Ballistic Damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 10:
				name = "Ballistic Damage+";
				// Point 10 links to three points, so it is a branch where the ballistic line
				// splits into a commander path (11–13) and a vehicle/infantry path (14–16). Both
				// paths meet again at 17.
				connectedPoints = new int[] {9,11,14};
				mods = new Modifier[1];
				// The value here is 0.03, one step below the 0.04 of point 9. Taking 9, 10 and 17
				// gives every unit group in allUnits 0.04 + 0.03 + 0.05 = 0.12
				// BallisticDMG_Percent if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Ballistic Damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 11:
				name = "Commander Ballistic Damage+";
				connectedPoints = new int[] {10,12};
				mods = new Modifier[1];
				// Only the Core tag is given. Points 11–13 add 0.09 for the commander if summed,
				// and this bonus stacks on the allUnits bonuses from 9, 10 and 17.
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Ballistic Damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 12:
				name = "Commander Ballistic Damage+";
				connectedPoints = new int[] {11,13};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Ballistic Damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 13:
				name = "Commander Ballistic Damage+";
				connectedPoints = new int[] {12,17};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Ballistic Damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 14:
				name = "Vehicle and Infantry Ballistic Damage+";
				connectedPoints = new int[] {10,15};
				mods = new Modifier[1];
				// Vehicle and Infantry are listed in one tag array, so the same 0.03 reaches both
				// groups from a single Modifier instead of two.
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				description = "Increase Vehicle and Infantry Ballistic Damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 15:
				name = "Vehicle and Infantry Ballistic Damage+";
				connectedPoints = new int[] {14,16};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				description = "Increase Vehicle and Infantry Ballistic Damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 16:
				name = "Vehicle and Infantry Ballistic Damage+";
				connectedPoints = new int[] {15,17};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				description = "Increase Vehicle and Infantry Ballistic Damage by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 17 is listed by 13, 16, 25 and 162, so four routes meet here. The description
			// below reads mods[0] and mods[1] by index, so both must be filled before it.
			case 17:
				name = "Ballistic Optimization";
				// Point 17 closes the loop by linking to the last point of both branches, 13 and
				// 16.
				connectedPoints = new int[] {13,16};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.05f,ItemManager.allUnits);
				// Suppression_Efficiency_Percent also appears on 48–51. Point 17's 0.05 plus 0.1
				// from 48 and 0.06 × 3 from 49–51 gives 0.33 if summed.
				mods[1] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, 0.05f, ItemManager.allUnits);
				description = "Increase Ballistic Damage by " + PercentConversion(mods[0].magnitude) + "\nIncrease Supression Efficiency by" + PercentConversion(mods[1].magnitude);
				break;
			// First point of the ability power-cost chain 18–24. It is listed by 19 and lists 8,
			// so it is reachable from the hitpoint merge.
			case 18:
				name = "Ability Power Cost-";
				// Point 18 links back to 8, the hull point that ends the hitpoint loop. The
				// power-cost line 18–24 therefore hangs off that loop.
				connectedPoints = new int[] {8,19};
				mods = new Modifier[1];
				// Cost reductions are stored as negative fractions. -0.02 lowers a power cost by
				// 2%, so a 100-power ability would cost 98 if it is applied as a percentage of the
				// base cost.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Ability});
				// The magnitude is negated before formatting so the tooltip shows a positive "2%"
				// after the word "Reduce" rather than a negative number.
				description = "Reduce Power Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 19:
				name = "Ability Power Cost-";
				// The chain runs in strict order 18 → 19 → 20 → 21 → 22 → 23 → 24, and each point
				// lists the one before and the one after.
				connectedPoints = new int[] {18,20};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Ability});
				description = "Reduce Power Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 20:
				name = "Ability Power Cost-";
				connectedPoints = new int[] {19,21};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Ability});
				description = "Reduce Power Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 21:
				// Point 21 sits in the middle of the chain and carries two modifiers. Along 18–24
				// the ability cost cuts add to 6 × −0.02 + (−0.03) = −0.15 if summed, so a
				// 100-power ability would cost 85.
				name = "Power Efficiency";
				connectedPoints = new int[] {20,22};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f, new GeneralTags[]{GeneralTags.Ability});
				// Mana_Percent raises the core unit's maximum power by a fraction: 0.04 on a 500
				// maximum would add 20.
				mods[1] = new Modifier(Mod_Subclass_Value.Mana_Percent, 0.04f, new GeneralTags[]{GeneralTags.Core});
				description = "Reduce Power Cost of abilities by " + PercentConversion(-mods[0].magnitude) + "\n Increase Max Power by " +PercentConversion(mods[1].magnitude);
				break;
			case 22:
				name = "Ability Power Cost-";
				connectedPoints = new int[] {21,23};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Ability});
				description = "Reduce Power Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 23:
				name = "Ability Power Cost-";
				connectedPoints = new int[] {22,24};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Ability});
				description = "Reduce Power Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 24:
				name = "Ability Power Cost-";
				// Point 24 lists 32, the hub that the deployment chain also reaches through 31.
				// The two cost chains therefore form a loop between 8, 17 and 32.
				connectedPoints = new int[] {23,32};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Ability});
				description = "Reduce Power Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 25:
				// First point of the deployment-cost chain. It runs 25 → … → 31 and meets the
				// ability chain at 32.
				name = "Deployment Power Cost-";
				// Point 25 starts the deployment-cost line by linking to 17, the end of the
				// ballistic loop. Points 25–31 run in a chain to 32.
				connectedPoints = new int[] {17,26};
				mods = new Modifier[1];
				// The Deployment tag limits this cost cut to deployments. Points 18–24 use the
				// Ability tag for the same kind of stat.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Deployment});
				description = "Reduce Deployment Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 26:
				name = "Deployment Power Cost-";
				connectedPoints = new int[] {25,27};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Deployment});
				description = "Reduce Deployment Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 27:
				name = "Deployment Power Cost-";
				connectedPoints = new int[] {26,28};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Deployment});
				description = "Reduce Deployment Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 28:
				name = "Power Storage";
				connectedPoints = new int[] {27,29};
				mods = new Modifier[2];
				// Like 21, point 28 is the middle of its chain. The deployment cuts along 25–31
				// add to 6 × −0.02 + (−0.03) = −0.15 if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f, new GeneralTags[]{GeneralTags.Deployment});
				// Mana_Flat is an absolute amount, not a fraction. The tooltip prints the raw
				// float, so 30f appears as "30" with no percent sign.
				mods[1] = new Modifier(Mod_Subclass_Value.Mana_Flat, 30f, new GeneralTags[]{GeneralTags.Core});
				description = "Reduce Deployment Cost of abilities by " + PercentConversion(-mods[0].magnitude) + "\n Increase Max Power by " + mods[1].magnitude;
				break;
			case 29:
				name = "Deployment Power Cost-";
				connectedPoints = new int[] {28,30};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Deployment});
				description = "Reduce Deployment Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 30:
				name = "Deployment Power Cost-";
				connectedPoints = new int[] {29,31};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Deployment});
				description = "Reduce Deployment Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 31:
				name = "Deployment Power Cost-";
				connectedPoints = new int[] {30,32};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, new GeneralTags[]{GeneralTags.Deployment});
				description = "Reduce Deployment Cost of abilities by " + PercentConversion(-mods[0].magnitude);
				break;
			case 32:
				// Point 32 is listed by 24, 31, 33, 37, 104 and 105. Changing its number would
				// mean editing every one of those cases.
				name = "Building HP+";
				// Point 32 joins the ends of the ability chain (24) and the deployment chain (31).
				// It is also the point that 33, 37, 104 and 105 link to, making it a hub.
				connectedPoints = new int[] {24,31};
				mods = new Modifier[1];
				// Building HP is larger than unit HP. Point 32 gives 0.1, 33–35 give 0.08 each and
				// 36 gives 0.12, so taking the whole branch gives 0.1 + 0.24 + 0.12 = 0.46
				// building HP_Percent if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				description = "Increase building Hitpoint by " + PercentConversion(mods[0].magnitude);
				break;
			case 33:
				// Start of the building-HP chain 33–36. It ends at 36, which no other case lists,
				// so 36 is a leaf.
				name = "Building HP+";
				// From 33 onward most points list only their predecessor, forming single chains
				// that grow outward from a hub. Walking these chains toward the root means
				// following connectedPoints.
				connectedPoints = new int[] {32};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.08f, new GeneralTags[]{GeneralTags.Building});
				description = "Increase building Hitpoint by " + PercentConversion(mods[0].magnitude);
				break;
			case 34:
				name = "Building HP+";
				connectedPoints = new int[] {33};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.08f, new GeneralTags[]{GeneralTags.Building});
				description = "Increase building Hitpoint by " + PercentConversion(mods[0].magnitude);
				break;
			case 35:
				name = "Building HP+";
				connectedPoints = new int[] {34};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.08f, new GeneralTags[]{GeneralTags.Building});
				description = "Increase building Hitpoint by " + PercentConversion(mods[0].magnitude);
				break;
			case 36:
				// Point 36 has a numeric modifier and a boolean one. The turret line in the
				// description is fixed text and does not read mods[1].
				name = "Structural Enhancements";
				connectedPoints = new int[] {35};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.12f, new GeneralTags[]{GeneralTags.Building});
				// This point passes a Mod_Subclass_Bool and the value true instead of a numeric
				// magnitude. Code that reads mods must check which kind of modifier each slot
				// holds before using its magnitude.
				mods[1] = new Modifier(Mod_Subclass_Bool.Additional_Ballistic_Turret, true, new GeneralTags[]{GeneralTags.Building});
				description = "Increase building Hitpoint by " + PercentConversion(mods[0].magnitude) + "\n Crucial Structures gain an additional Ballistic Turrent";
				break;
			case 37:
				// Point 37 opens the long ballistic area 37–65 off hub 32. Points 37–39 each add
				// 0.04, which is 0.12 ballistic damage for allUnits if summed.
				name = "Ballistic Damage+";
				connectedPoints = new int[] {32};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.04f, ItemManager.allUnits);
				description = "Increase ballistic damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 38:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {37};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.04f, ItemManager.allUnits);
				description = "Increase ballistic damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 39:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {38};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.04f, ItemManager.allUnits);
				description = "Increase ballistic damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 40:
				// Point 40 carries two modifiers but does not set notable. Its flat part of 10
				// plus the 5 from each of 41–43 would add 25 flat ballistic damage if summed.
				name = "Implosive Shell";
				connectedPoints = new int[] {39};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, 0.06f, ItemManager.allUnits);
				// A flat and a percent ballistic bonus sit on the same point. The description
				// prints the flat one without PercentConversion, followed by the word "points".
				mods[1] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 10f,ItemManager.allUnits);
				description = "Increase ballistic damage by " +PercentConversion(mods[0].magnitude) + "\n increase ballistic damage by " + mods[1].magnitude + " points";
				break;
			// Point 41 opens the flat-ballistic run. Its description prints mods[0].magnitude
			// directly, so 5f appears as "5" followed by " points".
			case 41:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {40};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f, ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 42:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {41};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f, ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			// No case lists 43 in its connectedPoints, and 43 lists only 42. Unless the tree's
			// links are resolved in both directions, 43 is reachable only by going out from 42.
			case 43:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {42};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 44:
				name = "Ballistic Mastery";
				// Point 44 links to 42 rather than 43, so 43 is not between 42 and 44. The hub 44
				// is later reached from 45, 52 and 59.
				connectedPoints = new int[] {42};
				mods = new Modifier[1];
				// A _Scale modifier is listed separately from _Percent. This suggests it is
				// combined as its own factor rather than summed with the percent bonuses, though
				// how it is combined is decided where mods are applied.
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Scale, 0.08f, ItemManager.allUnits);
				description = PercentConversion(mods[0].magnitude)+"more ballistic Damage";
				break;
			// Point 44 is listed by 45, 52 and 59, so three chains leave it. Each has three flat
			// +5 points, a two-modifier point, and three more points of a new stat.
			case 45:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {44};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 46:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {45};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 47:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {46};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			// Point 48 ends the first run from 44. Its flat 10 plus 5 from each of 45–47 adds 25
			// flat ballistic damage if summed.
			case 48:
				name = "Targeting Interference";
				connectedPoints = new int[] {47};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, 0.1f, ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 10f, ItemManager.allUnits);
				description = "Increase Supression Efficiency by " + PercentConversion(mods[0].magnitude) + "\n increase ballistic damage by " + mods[1].magnitude + " points";
				break;
			// Suppression run 49–51. Each point adds 0.06, which with 48's 0.1 gives 0.28
			// Suppression_Efficiency_Percent if summed. Point 107 lists 51, joining this end to
			// the hitpoint cluster.
			case 49:
				name = "Supression Efficiency+";
				connectedPoints = new int[] {48};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, 0.06f,ItemManager.allUnits);
				description = "Increase Supression Efficiency by " + PercentConversion(mods[0].magnitude);
				break;
			case 50:
				name = "Supression Efficiency+";
				connectedPoints = new int[] {49};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, 0.06f,ItemManager.allUnits);
				description = "Increase Supression Efficiency by " + PercentConversion(mods[0].magnitude);
				break;
			case 51:
				name = "Supression Efficiency+";
				connectedPoints = new int[] {50};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, 0.06f,ItemManager.allUnits);
				description = "Increase Supression Efficiency by " + PercentConversion(mods[0].magnitude);
				break;
			// Second chain from hub 44. It reaches Enhanced Impact at 55 and then the penetration
			// points 56–58.
			case 52:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {44};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 53:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {52};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 54:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {53};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			// Point 55 mixes a penetration fraction with flat damage. Along this chain, 52–54 add
			// 15 and 55 adds 10, so 25 flat damage in total.
			case 55:
				name = "Enhanced Impact";
				connectedPoints = new int[] {54};
				mods = new Modifier[2];
				// Penetration is stored as a fraction of the target's resistance to ignore: 0.02
				// means 2%.
				mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, 0.02f, ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 10f, ItemManager.allUnits);
				description = "Ballistic damage ignore " + PercentConversion(mods[0].magnitude) + "resistence\n increase ballistic damage by " + mods[1].magnitude + " points";
				break;
			// Each point from 56 to 58 adds 0.01 penetration, which with 55's 0.02 totals 0.05.
			// Point 196 lists 58, so this end leads into the hitpoint ring.
			case 56:
				name = "Ballistic Damage Penetration+";
				connectedPoints = new int[] {55};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, 0.01f, ItemManager.allUnits);
				description = "Ballistic damage ignore " + PercentConversion(mods[0].magnitude) + "resistence";
				break;
			case 57:
				name = "Ballistic Damage Penetration+";
				connectedPoints = new int[] {56};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, 0.01f, ItemManager.allUnits);
				description = "Ballistic damage ignore " + PercentConversion(mods[0].magnitude) + "resistence";
				break;
			case 58:
				name = "Ballistic Damage Penetration+";
				connectedPoints = new int[] {57};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, 0.01f, ItemManager.allUnits);
				description = "Ballistic damage ignore " + PercentConversion(mods[0].magnitude) + "resistence";
				break;
			// Third chain from hub 44, running 59–65. The fire-rate end at 65 is listed by 193.
			case 59:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {44};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f, ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 60:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {59};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 61:
				name = "Ballistic Damage+";
				connectedPoints = new int[] {60};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 5f,ItemManager.allUnits);
				description = "Increase ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 62:
				// Point 62 opens the fire-rate run. Its 0.03 plus 0.02 from each of 63–65 gives
				// 0.09 FireRate_Percent if summed.
				name = "Reload Optimization";
				connectedPoints = new int[] {61};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 10f,ItemManager.allUnits);
				description = "Increase fire rate by " +PercentConversion(mods[0].magnitude) + "\n increase ballistic damage by " + mods[1].magnitude + " points";
				break;
			case 63:
				name = "Fire Rate+";
				connectedPoints = new int[] {62};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.02f,ItemManager.allUnits);
				description = "Increase fire rate by " +PercentConversion(mods[0].magnitude);
				break;
			case 64:
				name = "Fire Rate+";
				connectedPoints = new int[] {63};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.02f,ItemManager.allUnits);
				description = "Increase fire rate by " +PercentConversion(mods[0].magnitude);
				break;
			case 65:
				name = "Fire Rate+";
				connectedPoints = new int[] {64};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.02f,ItemManager.allUnits);
				description = "Increase fire rate by " +PercentConversion(mods[0].magnitude);
				break;
			// Point 66 is the head of the chain 66–94. Its only link is to 106, so this whole
			// armor area hangs off the hitpoint point 106.
			case 66:
				name = "Energy Damage Resistance+";
				// Point 66 links to 106, a point defined further down the switch. A link can name
				// an ID defined later, because the IDs are only numbers until something resolves
				// them.
				connectedPoints = new int[] {106};
				mods = new Modifier[1];
				// Three points of 4 flat energy resistance, 66–68, plus 69's 6 give 18 points if
				// summed.
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f,ItemManager.allUnits);
				description = "Increase Energy Damage Resistance by " + mods[0].magnitude + " points";
				break;
			case 67:
				name = "Energy Damage Resistance+";
				connectedPoints = new int[] {66};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f,ItemManager.allUnits);
				description = "Increase Energy Damage Resistance by " + mods[0].magnitude + " points";
				break;
			case 68:
				name = "Energy Damage Resistance+";
				connectedPoints = new int[] {67};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f,ItemManager.allUnits);
				description = "Increase Energy Damage Resistance by " + mods[0].magnitude + " points";
				break;
			// Point 69 combines energy resistance with 10 flat armor, the start of the armor stats
			// that 70–72 continue.
			case 69:
				name = "Inert Plating";
				connectedPoints = new int[] {68};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 6f, ItemManager.allUnits);
				// Armor_Flat 10 here, then 5 on each of 70–72, gives 25 flat armor before
				// Multi-Plating if summed.
				mods[1] = new Modifier(Mod_Subclass_Value.Armor_Flat, 10f, ItemManager.allUnits);
				description = "Increase Energy Damage Resistance by " + mods[0].magnitude + " points\n Increase Armor by " + mods[1].magnitude + "points";
				break;
			case 70:
				name = "Armor+";
				connectedPoints = new int[] {69};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 71:
				name = "Armor+";
				connectedPoints = new int[] {70};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 72:
				name = "Armor+";
				connectedPoints = new int[] {71};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			// Point 73 is listed by 74, 81 and 88, so three plating chains leave it. Each ends in
			// a two-modifier plating point followed by three reactive points.
			case 73:
				name = "Multi-Plating";
				connectedPoints = new int[] {72};
				// This notable grants five modifiers. The tooltip describes mods[0], mods[1] and
				// mods[4] only, so editing mods[2] or mods[3] does not change the text.
				mods = new Modifier[5];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.1f, ItemManager.allUnits);
				// All three Reactive_* percent slots use 0.1 on allUnits. Only the ballistic one
				// is named in the description, which uses the word "Reactive Damage".
				mods[1] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Percent, 0.1f, ItemManager.allUnits);
				mods[2] = new Modifier(Mod_Subclass_Value.Reactive_EnergyDMG_Percent, 0.1f, ItemManager.allUnits);
				mods[3] = new Modifier(Mod_Subclass_Value.Reactive_RailDMG_Percent, 0.1f, ItemManager.allUnits);
				mods[4] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Percent, 0.05f, ItemManager.allUnits);
				description = "Increase Armor by " + PercentConversion(mods[0].magnitude) + "\nIncrease Reactive Damage by " + PercentConversion(mods[1].magnitude) + "\nIncrease Energy Damage Resistance points by " + PercentConversion(mods[4].magnitude);
				break;
			case 74:
				name = "Armor+";
				// First of the three chains from 73. Points 74–76 add 15 flat armor, then 77 adds
				// reactive ballistic damage.
				connectedPoints = new int[] {73};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 75:
				name = "Armor+";
				connectedPoints = new int[] {74};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 76:
				name = "Armor+";
				connectedPoints = new int[] {75};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			// Point 77's description prints mods[1] before mods[0], so the order of the text does
			// not follow the order of the array.
			case 77:
				name = "Reactive Plating";
				connectedPoints = new int[] {76};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 3f,ItemManager.allUnits);
				description = "Increase Reactive Ballistic Damage by " + mods[1].magnitude + " points\nIncrease Armor by " + mods[0].magnitude + " points";
				break;
			case 78:
				name = "Reactive Ballistic Damage+";
				connectedPoints = new int[] {77};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 2f,ItemManager.allUnits);
				// Points 78–80 add 2 reactive ballistic damage each. With 77's 3, that is 9 points
				// if summed.
				description = "Increase Reactive Ballistic Damage by " + mods[0].magnitude + " points";
				break;
			case 79:
				name = "Reactive Ballistic Damage+";
				connectedPoints = new int[] {78};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 2f,ItemManager.allUnits);
				description = "Increase Reactive Ballistic Damage by " + mods[0].magnitude + " points";
				break;
			case 80:
				name = "Reactive Ballistic Damage+";
				// Point 80 also links to 107, joining the reactive-ballistic chain to the hitpoint
				// points around 105–107.
				connectedPoints = new int[] {79, 107};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 2f,ItemManager.allUnits);
				description = "Increase Reactive Ballistic Damage by " + mods[0].magnitude + " points";
				break;
			// Second chain from 73. It follows the same shape as 74–80 but ends with reactive
			// energy damage.
			case 81:
				name = "Armor+";
				connectedPoints = new int[] {73};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 82:
				name = "Armor+";
				connectedPoints = new int[] {81};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 83:
				name = "Armor+";
				connectedPoints = new int[] {82};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			// Point 84 pairs 5 flat armor with 3 reactive energy. As with 77, the description
			// names mods[1] first.
			case 84:
				name = "Reflective Plating";
				connectedPoints = new int[] {83};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Reactive_EnergyDMG_Flat, 3f,ItemManager.allUnits);
				description = "Increase Reactive Energy Damage by " + mods[1].magnitude + " points\nIncrease Armor by " + mods[0].magnitude + " points";
				break;
			case 85:
				name = "Reactive Energy Damage+";
				connectedPoints = new int[] {84};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_EnergyDMG_Flat, 2f,ItemManager.allUnits);
				description = "Increase Reactive Energy Damage by " + mods[0].magnitude + " points";
				break;
			case 86:
				name = "Reactive Energy Damage+";
				connectedPoints = new int[] {85};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_EnergyDMG_Flat, 2f,ItemManager.allUnits);
				description = "Increase Reactive Energy Damage by " + mods[0].magnitude + " points";
				break;
			case 87:
				name = "Reactive Energy Damage+";
				connectedPoints = new int[] {86};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_EnergyDMG_Flat, 2f,ItemManager.allUnits);
				description = "Increase Reactive Energy Damage by " + mods[0].magnitude + " points";
				break;
			// Third chain from 73, ending in reactive rail damage at 91–94. Point 198 lists 94.
			case 88:
				name = "Armor+";
				connectedPoints = new int[] {73};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 89:
				name = "Armor+";
				connectedPoints = new int[] {88};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 90:
				name = "Armor+";
				connectedPoints = new int[] {89};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				description = "Increase Armor by " + mods[0].magnitude + " points";
				break;
			case 91:
				name = "Magnetic Plating";
				connectedPoints = new int[] {90};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Reactive_RailDMG_Flat, 3f,ItemManager.allUnits);
				// The description uses mods[1] for the rail value and mods[0] for armor, so
				// swapping the two slots would swap the numbers shown in the text.
				description = "Increase Reactive Rail Damage by " + mods[1].magnitude + " points\nIncrease Armor by " + mods[0].magnitude + " points";
				break;
			case 92:
				name = "Reactive Rail Damage+";
				connectedPoints = new int[] {91};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_RailDMG_Flat, 2f,ItemManager.allUnits);
				description = "Increase Reactive Rail Damage by " + mods[0].magnitude + " points";
				break;
			case 93:
				name = "Reactive Rail Damage+";
				connectedPoints = new int[] {92};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_RailDMG_Flat, 2f,ItemManager.allUnits);
				description = "Increase Reactive Rail Damage by " + mods[0].magnitude + " points";
				break;
			case 94:
				name = "Reactive Rail Damage+";
				connectedPoints = new int[] {93};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_RailDMG_Flat, 2f,ItemManager.allUnits);
				description = "Increase Reactive Rail Damage by " + mods[0].magnitude + " points";
				break;
			// Point 95 begins the regeneration chain 95–103 off 104. It is the only case that
			// lists 104 other than 193.
			case 95:
				name = "Hitpoint+";
				// Point 95 links to 104, the hitpoint chain that hangs off hub 32.
				connectedPoints = new int[] {104};
				mods = new Modifier[1];
				// Flat HP is 10 for every Hitpoint+ point in this file. A fixed amount like this
				// is not scaled by the unit's base HP.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 96:
				name = "HP regeneration+";
				connectedPoints = new int[] {95};
				mods = new Modifier[1];
				// HP_Recov_MaxPercent is a per-second fraction of maximum HP: 0.003 on 1000 max HP
				// regenerates 3 HP each second.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Max HP per second";
				break;
			case 97:
				// Three points of 0.003 from 96–98 give 0.009 of max HP per second if summed, so 9
				// HP per second at 1000 max HP.
				name = "HP regeneration+";
				connectedPoints = new int[] {96};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Max HP per second";
				break;
			case 98:
				name = "HP regeneration+";
				connectedPoints = new int[] {97};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Max HP per second";
				break;
			// Point 99 is the first case in the switch that assigns notable. Earlier two-modifier
			// points such as 8, 17 and 40 leave the flag as it was.
			case 99:
				name = "Intergrated Hull Repair";
				connectedPoints = new int[] {98};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f,ItemManager.allUnits);
				description = "Regenerate "+ PercentConversion(mods[0].magnitude)+ " Max HP per second\nIncrease Max HP by "+PercentConversion(mods[1].magnitude);
				// notable marks this as a larger node. It is the only flag set on this point
				// besides the usual fields.
				notable = true;
				break;
			// HP_Percent on allUnits, 0.03 each on 100–102. With 99's 0.05 and 103's 0.06 this
			// gives 0.2 max HP if summed.
			case 100:
				name = "HP+";
				connectedPoints = new int[] {99};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 101:
				name = "HP+";
				connectedPoints = new int[] {100};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 102:
				name = "HP+";
				connectedPoints = new int[] {101};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 103 is listed by 108, 115 and 122, so three regeneration styles branch from
			// it: lost HP, current HP and flat.
			case 103:
				name = "Restructured Hull";
				connectedPoints = new int[] {102};
				mods = new Modifier[2];
				// HP_Recov_PercentScale raises regeneration speed as a whole rather than adding a
				// new regeneration source. 0.15 turns 10 HP/s into 11.5 HP/s if it multiplies the
				// total.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_PercentScale, 0.15f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.06f,ItemManager.allUnits);
				description = "HP Regeneration speed increased by "+ PercentConversion(mods[0].magnitude) + "\nIncrease Max HP by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			// Point 104 is listed by 95 and 193. It is one of two points, with 105, that list hub
			// 32 directly without being part of a cost chain.
			case 104:
				name = "Hitpoint+";
				connectedPoints = new int[] {32};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// Point 105 is listed by 106 and 107, so it is the root of the small hitpoint cluster
			// that 66 and 80 reach.
			case 105:
				name = "Hitpoint+";
				connectedPoints = new int[] {32};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// The only case that lists 106 is 66. The armor area 66–94 therefore reaches the rest
			// of the tree through 106 → 105 → 32.
			case 106:
				name = "Hitpoint+";
				connectedPoints = new int[] {105};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 107:
				name = "Hitpoint+";
				// Point 107 links to 105 and 51, tying the hitpoint points to the end of the
				// suppression chain.
				connectedPoints = new int[] {105,51};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// First branch from hub 103. Points 108–110 add 0.09 max HP before Perseverance at
			// 111.
			case 108:
				name = "HP+";
				connectedPoints = new int[] {103};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 109:
				name = "HP+";
				connectedPoints = new int[] {108};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 110:
				name = "HP+";
				connectedPoints = new int[] {109};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 111:
				name = "Perseverance";
				connectedPoints = new int[] {110};
				mods = new Modifier[2];
				// HP_Recov_LostPercent is based on missing HP: at 0.01, a unit with 400 HP missing
				// regains 4 HP per second, and a full-health unit regains nothing from this mod.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.01f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.06f,ItemManager.allUnits);
				description = "Regenerate "+ PercentConversion(mods[0].magnitude) + " Lost HP per second\nIncrease Max HP by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			case 112:
				name = "Lost HP regeneration+";
				connectedPoints = new int[] {111};
				mods = new Modifier[1];
				// The lost-HP points use 0.006, smaller than the 0.01 on the notable at 111.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.006f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Lost HP per second";
				break;
			case 113:
				name = "Lost HP regeneration+";
				connectedPoints = new int[] {112};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.006f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Lost HP per second";
				break;
			case 114:
				name = "Lost HP regeneration+";
				connectedPoints = new int[] {113};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.006f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Lost HP per second";
				break;
			// Second branch from 103, with the same layout as 108–114 but regeneration based on
			// current HP.
			case 115:
				name = "HP+";
				connectedPoints = new int[] {103};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 116:
				name = "HP+";
				connectedPoints = new int[] {115};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 117:
				name = "HP+";
				connectedPoints = new int[] {116};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 118's 0.01 plus 0.006 from each of 119–121 gives 0.028 of current HP per
			// second. Keynote 665 lists 121.
			case 118:
				name = "Caution";
				connectedPoints = new int[] {117};
				mods = new Modifier[2];
				// HP_Recov_CurrentPercent is based on current HP, so it regenerates more when the
				// unit is healthier. At 0.01 and 800 current HP, it regains 8 HP per second.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_CurrentPercent, 0.01f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.06f,ItemManager.allUnits);
				description = "Regenerate "+ PercentConversion(mods[0].magnitude) + " Current HP per second\nIncrease Max HP by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			case 119:
				name = "Current HP regeneration+";
				connectedPoints = new int[] {118};
				mods = new Modifier[1];
				// These points use HP_Recov_CurrentPercent. Points 126–128 share the same name but
				// use HP_Recov_Flat, so the name does not decide the stat.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_CurrentPercent, 0.006f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" current HP per second";
				break;
			case 120:
				name = "Current HP regeneration+";
				connectedPoints = new int[] {119};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_CurrentPercent, 0.006f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" current HP per second";
				break;
			case 121:
				name = "Current HP regeneration+";
				connectedPoints = new int[] {120};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_CurrentPercent, 0.006f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" current HP per second";
				break;
			case 122:
				name = "HP+";
				// Third branch from 103. Points 122–124 add 0.09 max HP, then 125 gives flat
				// regeneration.
				connectedPoints = new int[] {103};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 123:
				name = "HP+";
				connectedPoints = new int[] {122};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 124:
				name = "HP+";
				connectedPoints = new int[] {123};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase Max HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 125:
				name = "Passive Repair";
				connectedPoints = new int[] {124};
				mods = new Modifier[2];
				// HP_Recov_Flat is an absolute amount per second, independent of maximum HP.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_Flat, 8f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.06f,ItemManager.allUnits);
				// Point 125 prints its flat amount without PercentConversion, so 8f appears as
				// "8". The second line is formatted as a percent.
				description = "Regenerate "+ mods[0].magnitude + " HP point per second\nIncrease Max HP by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			// Points 126–128 add 5 HP per second each. With 125's 8 that is 23 HP per second if
			// summed. Point 193 lists 128.
			case 126:
				name = "Current HP regeneration+";
				connectedPoints = new int[] {125};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_Flat, 5f,ItemManager.allUnits);
				description = "Regenerate " + mods[0].magnitude +" HP point per second";
				break;
			case 127:
				name = "Current HP regeneration+";
				connectedPoints = new int[] {126};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_Flat, 5f,ItemManager.allUnits);
				description = "Regenerate " + mods[0].magnitude +" HP point per second";
				break;
			case 128:
				name = "Current HP regeneration+";
				connectedPoints = new int[] {127};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_Flat, 5f,ItemManager.allUnits);
				description = "Regenerate " + mods[0].magnitude +" HP point per second";
				break;
			// Point 129 is the only case that lists 0, so it is the bridge from the starting
			// hitpoint group into the 130–160 vehicle area.
			case 129:
				name = "Hitpoint+";
				connectedPoints = new int[] {0};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 130:
				name = "Hitpoint+";
				// Point 130 links to both 129 and 8, connecting this hitpoint chain back to the
				// hull point of the first loop.
				connectedPoints = new int[] {129,8};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 131:
				name = "Hitpoint+";
				// Point 131 is also listed by 670 and 701, so the hull-cost chain and a distant
				// power chain both attach here.
				connectedPoints = new int[] {130};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 132:
				name = "Vehicle HP+";
				connectedPoints = new int[] {131};
				mods = new Modifier[1];
				// Vehicle tag only. The three points 132–134 add 0.12 vehicle HP, and 135 adds
				// 0.04 more.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.04f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Max Vehicle HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 133:
				name = "Vehicle HP+";
				connectedPoints = new int[] {132};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.04f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Max Vehicle HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 134:
				name = "Vehicle HP+";
				connectedPoints = new int[] {133};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.04f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Max Vehicle HP by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 135 is the first notable of the vehicle area. It mixes an HP gain with a −0.04
			// vehicle cost cut.
			case 135:
				name = "Vehicle Durability";
				connectedPoints = new int[] {134};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.04f,new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.04f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Max Vehicle HP by "+ PercentConversion(mods[0].magnitude) + "\nReduce Vehicle Power Cost by " + PercentConversion(-mods[1].magnitude);
				notable = true;
				break;
			case 136:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {135};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				// Chain 136–138, each −0.02 vehicle cost, is −0.06 in total, and 135 adds −0.04
				// more.
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 137:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {136};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 138:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {137};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			// Point 139 is listed by 140, 147 and 154, so three vehicle chains branch from it
			// after the flat cost cut.
			case 139:
				name = "Vehicle Efficiency";
				connectedPoints = new int[] {138};
				mods = new Modifier[1];
				// Flat cost change stored as a negative number of points. The description prints
				// the magnitude as stored, so the sign appears in the text.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, -30f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + mods[0].magnitude +" points";
				notable = true;
				break;
			// First branch from 139. Cost cuts 140–142 lead to the damage notable 143.
			case 140:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {139};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 141:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {140};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 142:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {141};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 143:
				name = "Vehicle Weapon Configuration";
				connectedPoints = new int[] {142};
				mods = new Modifier[2];
				// DMG_Percent is general damage on the Vehicle tag, separate from the BallisticDMG
				// and EnergyDMG kinds used elsewhere.
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.05f,new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.04f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Increase Vehicle damage by " +PercentConversion(mods[0].magnitude) + "\nReduce Vehicle Power Cost by " + PercentConversion(-mods[1].magnitude);
				notable = true;
				break;
			case 144:
				name = "Vehicle Damage+";
				connectedPoints = new int[] {143};
				mods = new Modifier[1];
				// Points 144–146 each add 0.03 vehicle damage. With 143's 0.05 that is 0.14 if
				// summed. No case lists 146, so it ends the branch.
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.03f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 145:
				name = "Vehicle Damage+";
				connectedPoints = new int[] {144};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.03f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle damage by " + PercentConversion(mods[0].magnitude);
				break;
			case 146:
				name = "Vehicle Damage+";
				connectedPoints = new int[] {145};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.03f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle damage by " + PercentConversion(mods[0].magnitude);
				break;
			// Second branch from 139, leading to the lifespan notable 150.
			case 147:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {139};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 148:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {147};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 149:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {148};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 150:
				name = "Optimized Vehicle Attrition";
				connectedPoints = new int[] {149};
				mods = new Modifier[2];
				// Unit_LifeSpan_Percent is a fraction: 0.2 on a vehicle with a 60-second lifespan
				// would give 72 seconds.
				mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, 0.2f,new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.04f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Increase Vehicle lifespan by " +PercentConversion(mods[0].magnitude) + "\nReduce Vehicle Power Cost by " + PercentConversion(-mods[1].magnitude);
				notable = true;
				break;
			case 151:
				name = "Vehicle Lifespan+";
				connectedPoints = new int[] {150};
				mods = new Modifier[1];
				// Points 151–153 each add 0.1, and 150 adds 0.2, giving 0.5 in total. A 60-second
				// vehicle would last 90 seconds if these sum and multiply the base.
				mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, 0.1f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle lifespan by " + PercentConversion(mods[0].magnitude);
				break;
			case 152:
				name = "Vehicle Lifespan+";
				connectedPoints = new int[] {151};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, 0.1f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle lifespan by " + PercentConversion(mods[0].magnitude);
				break;
			// Keynote 668 lists 153, so the end of the lifespan chain leads on to a keynote.
			case 153:
				name = "Vehicle Lifespan+";
				connectedPoints = new int[] {152};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, 0.1f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle lifespan by " + PercentConversion(mods[0].magnitude);
				break;
			// Third branch from 139, ending at 160 with vehicle defense.
			case 154:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {139};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 155:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {154};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 156:
				name = "Vehicle Power Cost-";
				connectedPoints = new int[] {155};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Reduce Vehicle Power Cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 157:
				name = "Defensive Vehicle Augmentation";
				connectedPoints = new int[] {156};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.1f,new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.04f,new GeneralTags[]{GeneralTags.Vehicle});
				description ="Increase Vehicle primary defenses by " +PercentConversion(mods[0].magnitude) + "\nReduce Vehicle Power Cost by " + PercentConversion(-mods[1].magnitude);
				notable = true;
				break;
			case 158:
				name = "Vehicle Defense+";
				connectedPoints = new int[] {157};
				mods = new Modifier[1];
				// Points 158–160 each add 0.06 PrimaryDefense_Percent. With 157's 0.1 that is 0.28
				// if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.06f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle primary defenses by " + PercentConversion(mods[0].magnitude);
				break;
			case 159:
				name = "Vehicle Defense+";
				connectedPoints = new int[] {158};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.06f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle primary defenses by " + PercentConversion(mods[0].magnitude);
				break;
			case 160:
				name = "Vehicle Defense+";
				connectedPoints = new int[] {159};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.06f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle primary defenses by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 161 lists 9, and 162 lists both 17 and 161, so this short chain closes a loop
			// around the ballistic group.
			case 161:
				name = "Hitpoint+";
				connectedPoints = new int[] {9};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 162:
				name = "Hitpoint+";
				// Point 162 links to 17 and 161, so the chain 161–163 is reachable from both the
				// ballistic loop and point 9.
				connectedPoints = new int[] {17,161};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 163:
				name = "Hitpoint+";
				connectedPoints = new int[] {162};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// Building Armor run 164–166 adds 10 flat each. With 167's 20 that is 50 building
			// armor before any percent bonus.
			case 164:
				name = "Building Armor+";
				connectedPoints = new int[] {163};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 10f,new GeneralTags[]{GeneralTags.Building});
				description = "Increase Building Armor by " + mods[0].magnitude + " points";
				break;
			case 165:
				name = "Building Armor+";
				connectedPoints = new int[] {164};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 10f,new GeneralTags[]{GeneralTags.Building});
				description = "Increase Building Armor by " + mods[0].magnitude + " points";
				break;
			case 166:
				name = "Building Armor+";
				connectedPoints = new int[] {165};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 10f,new GeneralTags[]{GeneralTags.Building});
				description = "Increase Building Armor by " + mods[0].magnitude + " points";
				break;
			// Point 167 pairs a building-only flat bonus with an allUnits percent bonus. It is the
			// first point on the way to Armor Mastery at 171.
			case 167:
				name = "Advanced Structure Plating";
				connectedPoints = new int[] {166};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 20f,new GeneralTags[]{GeneralTags.Building});
				// The second modifier uses allUnits while the first is limited to buildings. One
				// notable can target different groups per slot.
				mods[1] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.05f,ItemManager.allUnits);
				description = "Increase Building Armor by " +mods[0].magnitude + " points\nIncrease All Armor by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			case 168:
				name = "Armor%+";
				connectedPoints = new int[] {167};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				// Points 168–170 each add 0.03 to all armor. With 167's 0.05 that is 0.14 before
				// the Armor_Scale at 171.
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			case 169:
				name = "Armor%+";
				connectedPoints = new int[] {168};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			case 170:
				name = "Armor%+";
				connectedPoints = new int[] {169};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 171 is listed by 172, 179 and 186, so three chains leave it. Each leads to an
			// "Advanced … Plating" point for vehicles, infantry or the commander.
			case 171:
				name = "Armor Mastery";
				connectedPoints = new int[] {170};
				mods = new Modifier[1];
				// Armor_Scale is the "more" style factor, matching the wording "more Armor" in the
				// description. It is separate from the Armor_Percent bonuses around it.
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Scale, 0.1f,ItemManager.allUnits);
				description = PercentConversion(mods[0].magnitude) + " more Armor";
				notable = true;
				break;
			case 172:
				name = "Armor%+";
				connectedPoints = new int[] {171};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			case 173:
				name = "Armor%+";
				connectedPoints = new int[] {172};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			case 174:
				name = "Armor%+";
				connectedPoints = new int[] {173};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 175 gives vehicles 10 flat armor and everyone 0.05 percent. Points 176–178
			// then add 15 more vehicle armor, and no case lists 178.
			case 175:
				name = "Advanced Vehicle Plating";
				connectedPoints = new int[] {174};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 10f,new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.05f,ItemManager.allUnits);
				description = "Increase Vehicle Armor by " +mods[0].magnitude + " points\nIncrease All Armor by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			case 176:
				name = "Vehicle Armor+";
				connectedPoints = new int[] {175};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle Armor by " + mods[0].magnitude + " points";
				break;
			case 177:
				name = "Vehicle Armor+";
				connectedPoints = new int[] {176};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle Armor by " + mods[0].magnitude + " points";
				break;
			case 178:
				name = "Vehicle Armor+";
				connectedPoints = new int[] {177};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Vehicle});
				description = "Increase Vehicle Armor by " + mods[0].magnitude + " points";
				break;
			case 179:
				name = "Armor%+";
				// Points 172, 179 and 186 each link to 171, so Armor Mastery is a hub with several
				// outgoing chains.
				connectedPoints = new int[] {171};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			case 180:
				name = "Armor%+";
				connectedPoints = new int[] {179};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			case 181:
				name = "Armor%+";
				connectedPoints = new int[] {180};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			// Infantry version of 175. The flat part is Infantry-tagged while the percent part
			// stays on allUnits.
			case 182:
				name = "Advanced Infantry Plating";
				connectedPoints = new int[] {181};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 10f,new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.05f,ItemManager.allUnits);
				description = "Increase Infantry Armor by " +mods[0].magnitude + " points\nIncrease All Armor by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			case 183:
				name = "Infantry Armor+";
				connectedPoints = new int[] {182};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Infantry});
				description = "Increase Infantry Armor by " + mods[0].magnitude + " points";
				break;
			case 184:
				name = "Infantry Armor+";
				connectedPoints = new int[] {183};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Infantry});
				description = "Increase Infantry Armor by " + mods[0].magnitude + " points";
				break;
			case 185:
				name = "Infantry Armor+";
				connectedPoints = new int[] {184};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Infantry});
				description = "Increase Infantry Armor by " + mods[0].magnitude + " points";
				break;
			case 186:
				name = "Armor%+";
				connectedPoints = new int[] {171};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			case 187:
				name = "Armor%+";
				connectedPoints = new int[] {186};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			case 188:
				name = "Armor%+";
				connectedPoints = new int[] {187};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.03f,ItemManager.allUnits);
				description = "Increase All Armor by " + PercentConversion(mods[0].magnitude);
				break;
			// Commander version of 175. Its chain 190–192 ends without any case listing 192.
			case 189:
				name = "Advanced Commander Plating";
				connectedPoints = new int[] {188};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 10f,new GeneralTags[]{GeneralTags.Core});
				mods[1] = new Modifier(Mod_Subclass_Value.Armor_Percent, 0.05f,ItemManager.allUnits);
				description = "Increase Commander Unit Armor by " +mods[0].magnitude + " points\nIncrease All Armor by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			case 190:
				name = "Commander Armor+";
				connectedPoints = new int[] {189};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Armor by " + mods[0].magnitude + " points";
				break;
			case 191:
				name = "Commander Armor+";
				connectedPoints = new int[] {190};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Armor by " + mods[0].magnitude + " points";
				break;
			case 192:
				name = "Commander Armor+";
				connectedPoints = new int[] {191};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 5f,new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Armor by " + mods[0].magnitude + " points";
				break;
			// Point 193 is listed by 194, making it the entry point of the hitpoint ring that runs
			// through 194–198.
			case 193:
				name = "Hitpoint+";
				// Point 193 links three chains together (104, 65 and 128), making it a junction
				// between the hitpoint, fire-rate and regeneration areas.
				connectedPoints = new int[] {104,65,128};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 194:
				name = "Hitpoint+";
				connectedPoints = new int[] {193};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 195:
				name = "Hitpoint+";
				// Points 195–198 join several chain ends (114, 58, 107, 94) into one connected
				// ring of hitpoint points.
				connectedPoints = new int[] {114,194};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// Point 196 is listed by 197 and 205, so the buff chain starts from this ring point.
			case 196:
				name = "Hitpoint+";
				connectedPoints = new int[] {58,194};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 197:
				name = "Hitpoint+";
				connectedPoints = new int[] {196,107};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// Point 198 is listed by 211, the start of the reactive-ballistic chain 211–216.
			case 198:
				name = "Hitpoint+";
				connectedPoints = new int[] {197,94};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// Point 199 lists 195 and opens the general cost chain. Point 217 lists 201, so a side
			// path leaves mid-chain.
			case 199:
				name = "Power Cost%-";
				connectedPoints = new int[] {195};
				mods = new Modifier[1];
				// These cost cuts use allUnits instead of one tag, so they apply to every unit
				// group in that set.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, ItemManager.allUnits);
				// Five points of −0.02 from 199–203 plus 204's −0.03 give −0.13 power cost on
				// allUnits if summed.
				description = "Reduce power cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 200:
				name = "Power Cost%-";
				connectedPoints = new int[] {199};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, ItemManager.allUnits);
				description = "Reduce power cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 201:
				name = "Power Cost%-";
				connectedPoints = new int[] {200};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, ItemManager.allUnits);
				description = "Reduce power cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 202:
				name = "Power Cost%-";
				connectedPoints = new int[] {201};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, ItemManager.allUnits);
				description = "Reduce power cost by " + PercentConversion(-mods[0].magnitude);
				break;
			case 203:
				name = "Power Cost%-";
				connectedPoints = new int[] {202};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f, ItemManager.allUnits);
				description = "Reduce power cost by " + PercentConversion(-mods[0].magnitude);
				break;
			// Point 204 pairs the cost cut with Mana_Recov_PercentScale 0.08. That is the same
			// regeneration stat that 329–331 and the 379–402 chains raise.
			case 204:
				name = "Advanced Power Conservation";
				connectedPoints = new int[] {203};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f, ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.08f,ItemManager.allUnits);
				description = "Reduce power cost by " + PercentConversion(-mods[0].magnitude) + "\nIncrease Power Regeneration by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			// Point 205 begins the buff chain from ring point 196. Points 205–209 add 0.2 buff
			// effect, and 210 adds 0.04 more.
			case 205:
				name = "Buff Effect%+";
				connectedPoints = new int[] {196};
				mods = new Modifier[1];
				// Buff_Effect is a fraction: 0.04 raises a buff's strength by 4%.
				mods[0] = new Modifier(Mod_Subclass_Value.Buff_Effect, 0.04f, ItemManager.allUnits);
				description = "Increase buff effect by " + PercentConversion(mods[0].magnitude);
				break;
			case 206:
				name = "Buff Effect%+";
				connectedPoints = new int[] {205};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Buff_Effect, 0.04f, ItemManager.allUnits);
				description = "Increase buff effect by " + PercentConversion(mods[0].magnitude);
				break;
			case 207:
				name = "Buff Effect%+";
				connectedPoints = new int[] {206};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Buff_Effect, 0.04f, ItemManager.allUnits);
				description = "Increase buff effect by " + PercentConversion(mods[0].magnitude);
				break;
			case 208:
				name = "Buff Effect%+";
				connectedPoints = new int[] {207};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Buff_Effect, 0.04f, ItemManager.allUnits);
				description = "Increase buff effect by " + PercentConversion(mods[0].magnitude);
				break;
			case 209:
				name = "Buff Effect%+";
				connectedPoints = new int[] {208};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Buff_Effect, 0.04f, ItemManager.allUnits);
				description = "Increase buff effect by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 210 is reachable from 209 only. It gives buff effect plus a 0.1 duration
			// fraction.
			case 210:
				name = "Augmentation Proficiency";
				connectedPoints = new int[] {209};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Buff_Effect, 0.04f, ItemManager.allUnits);
				// Buff_Duration is also a fraction: 0.1 turns a 10-second buff into 11 seconds.
				mods[1] = new Modifier(Mod_Subclass_Value.Buff_Duration, 0.1f, ItemManager.allUnits);
				description = "Increase buff effect by " + PercentConversion(mods[0].magnitude) + "\nIncrease Buff duration by " + PercentConversion(mods[1].magnitude);
				notable = true;
				break;
			// Points 211–215 each add 2 reactive ballistic damage, for 10 points. Point 219 lists
			// 213, so a second route enters mid-chain.
			case 211:
				name = "Reactive Ballistic+";
				connectedPoints = new int[] {198};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 2f, ItemManager.allUnits);
				description = "Increase Reactive Ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 212:
				name = "Reactive Ballistic+";
				connectedPoints = new int[] {211};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 2f, ItemManager.allUnits);
				description = "Increase Reactive Ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 213:
				name = "Reactive Ballistic+";
				connectedPoints = new int[] {212};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 2f, ItemManager.allUnits);
				description = "Increase Reactive Ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 214:
				name = "Reactive Ballistic+";
				connectedPoints = new int[] {213};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 2f, ItemManager.allUnits);
				description = "Increase Reactive Ballistic damage by " + mods[0].magnitude + " points";
				break;
			case 215:
				name = "Reactive Ballistic+";
				connectedPoints = new int[] {214};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 2f, ItemManager.allUnits);
				description = "Increase Reactive Ballistic damage by " + mods[0].magnitude + " points";
				break;
			// Point 216 carries a flat and a percent reactive ballistic bonus but does not set
			// notable.
			case 216:
				name = "Composite Plating";
				connectedPoints = new int[] {215};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Flat, 4f, ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Reactive_BallisticDMG_Percent, 0.1f, ItemManager.allUnits);
				description = "Increase Reactive Ballistic damage by " + mods[0].magnitude + " points\nIncrease Reactive Ballistic damage by " + PercentConversion(mods[1].magnitude);
				break;
			// Point 217 is listed by 218 and 249, so the building chains 249–277 grow from this
			// hitpoint point.
			case 217:
				name = "Hitpoint+";
				connectedPoints = new int[] {201};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			case 218:
				name = "Hitpoint+";
				// Point 218 links to 207 and 217, connecting the buff chain to the power-cost
				// chain.
				connectedPoints = new int[] {207,217};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// Point 219 links 213 and 218, closing a triangle between the reactive chain, the buff
			// chain and the cost chain.
			case 219:
				name = "Hitpoint+";
				connectedPoints = new int[] {213,218};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				description = "Increase HP by " + mods[0].magnitude + " points";
				break;
			// Commander HP chain 220–222 adds 0.09 HP for the Core tag before the notable at 223.
			case 220:
				name = "Commander Hitpoint%+";
				connectedPoints = new int[] {219};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Unit HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 221:
				name = "Commander Hitpoint%+";
				connectedPoints = new int[] {220};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Unit HP by " + PercentConversion(mods[0].magnitude);
				break;
			case 222:
				name = "Commander Hitpoint%+";
				connectedPoints = new int[] {221};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				description = "Increase Commander Unit HP by " + PercentConversion(mods[0].magnitude);
				break;
			// Point 223 gives the commander 0.05 HP while its regeneration reaches allUnits. The
			// description says "All Unit" to reflect that difference in tags.
			case 223:
				name = "Specialized Hull Integration";
				connectedPoints = new int[] {222};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Core});
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.005f,ItemManager.allUnits);
				description = "Increase Commander Unit HP by " + PercentConversion(mods[0].magnitude) + "\nAll Unit regenerate " + PercentConversion(mods[1].magnitude) + " Max HP per second";
				notable = true;
				break;
			case 224:
				name = "HP regeneration+";
				connectedPoints = new int[] {223};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Max HP per second";
				break;
			case 225:
				name = "HP regeneration+";
				connectedPoints = new int[] {224};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Max HP per second";
				break;
			case 226:
				name = "HP regeneration+";
				connectedPoints = new int[] {225};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				description = "Regenerate " + PercentConversion(mods[0].magnitude) +" Max HP per second";
				break;
			// Point 227 is listed by 228, 235 and 242, so three regeneration chains lead to
			// vehicle, infantry and building notables.
			case 227:
				name = "Hull Strength Specialization";
				connectedPoints = new int[] {226};
				mods = new Modifier[1];
				// HP_Scale is the "more" style factor, matching the description wording. The
				// HP_Percent bonuses elsewhere are a different stat kind.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale, 0.08f,ItemManager.allUnits);
				description = PercentConversion(mods[0].magnitude) +" more Max HP";
				notable = true;
				break;
			case 228:
				name = "HP regeneration+";
				connectedPoints = new int[] {227};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				// The description comes from SkillPointDescription() instead of a hand-written
				// string. It is called after mods is filled so it can read the modifiers it
				// describes, so moving the call above the mods lines would give it nothing to
				// read.
				description = SkillPointDescription();
				break;
			case 229:
				name = "HP regeneration+";
				connectedPoints = new int[] {228};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				description = SkillPointDescription();
				break;
			case 230:
				name = "HP regeneration+";
				connectedPoints = new int[] {229};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				description = SkillPointDescription();
				break;
			// Point 231 is the last case that sets description. Every case after it leaves the
			// field unassigned.
			case 231:
				name = "Vehicle Hull Restructure";
				connectedPoints = new int[] {230};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Vehicle});
				// Here too the generated description is built only after both modifier slots are
				// assigned.
				description = SkillPointDescription();
				notable = true;
				break;
			// Points 232–234 each add 0.03 vehicle HP. With 231's 0.05 that is 0.14 if summed. No
			// case lists 234.
			case 232:
				name = "Vehicle HP%+";
				connectedPoints = new int[] {231};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle});
				// This point and many after it assign no description, so the tooltip text is
				// whatever the field holds when no case sets it.
				break;
			case 233:
				name = "Vehicle HP%+";
				connectedPoints = new int[] {232};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 234:
				name = "Vehicle HP%+";
				connectedPoints = new int[] {233};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			// Second branch from 227, leading to the infantry notable 238.
			case 235:
				name = "HP regeneration+";
				connectedPoints = new int[] {227};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				break;
			case 236:
				name = "HP regeneration+";
				connectedPoints = new int[] {235};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				break;
			case 237:
				name = "HP regeneration+";
				connectedPoints = new int[] {236};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				break;
			// Point 238 is flagged notable but has no description. Its two slots follow the same
			// pattern as 231: all-unit regeneration plus a tag-limited HP gain.
			case 238:
				name = "Infantry Resilience";
				connectedPoints = new int[] {237};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				// The first slot targets all units and the second only infantry, so one point can
				// mix a broad and a narrow bonus.
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				notable = true;
				break;
			case 239:
				name = "Infantry HP%+";
				connectedPoints = new int[] {238};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 240:
				name = "Infantry HP%+";
				connectedPoints = new int[] {239};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 241:
				name = "Infantry HP%+";
				connectedPoints = new int[] {240};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Third branch from 227, leading to the building notable 245.
			case 242:
				name = "HP regeneration+";
				connectedPoints = new int[] {227};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				break;
			case 243:
				name = "HP regeneration+";
				connectedPoints = new int[] {242};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				break;
			case 244:
				name = "HP regeneration+";
				connectedPoints = new int[] {243};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				break;
			case 245:
				name = "Stationary Hull Improvements";
				connectedPoints = new int[] {244};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				notable = true;
				break;
			case 246:
				name = "Building HP%+";
				connectedPoints = new int[] {245};
				mods = new Modifier[1];
				// Building HP_Percent here is 0.05 per point, above the 0.03 used for the other
				// groups. Points 246–248 plus 245 give 0.25 if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 247:
				name = "Building HP%+";
				connectedPoints = new int[] {246};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 248:
				name = "Building HP%+";
				connectedPoints = new int[] {247};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Building damage chain 249–251 starts from 217. Each point adds 0.05 DMG_Percent, and
			// 252 adds 0.1, for 0.25 in total.
			case 249:
				name = "Building DMG%+";
				connectedPoints = new int[] {217};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 250:
				name = "Building DMG%+";
				connectedPoints = new int[] {249};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 251:
				name = "Building DMG%+";
				connectedPoints = new int[] {250};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Point 252 adds building weapon range next to damage. The range value 0.05 is a
			// fraction, like the other WeaponRange_Percent points.
			case 252:
				name = "Stationary FireArm Capacity";
				connectedPoints = new int[] {251};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				mods[1] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				notable = true;
				break;
			case 253:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {252};
				mods = new Modifier[1];
				// Building regeneration from missing HP at 0.005 per point. A building missing
				// 1000 HP regains 5 HP per second from each point if this is applied per second.
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 254:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {253};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 255:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {254};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Point 256 is listed by 257, 264 and 271, so three building chains leave this
			// damage-reduction notable.
			case 256:
				name = "Advanced Artitecture";
				connectedPoints = new int[] {255};
				mods = new Modifier[1];
				// The tag restricts this Damage_Taken_Scale to buildings.
				mods[0] = new Modifier(Mod_Subclass_Value.Damage_Taken_Scale, -0.08f, new GeneralTags[]{GeneralTags.Building});
				// At −0.08, a 100-damage hit on a building becomes 92 if the scale is applied as 1
				// + value.
				notable = true;
				break;
			case 257:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {256};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 258:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {257};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 259:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {258};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Point 260 ends the first branch from 256 and leads on to building fire-rate points
			// 261–263.
			case 260:
				name = "Stationary FireArm Enhancement";
				connectedPoints = new int[] {259};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				mods[1] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				notable = true;
				break;
			case 261:
				name = "Building Fire Rate%+";
				connectedPoints = new int[] {260};
				mods = new Modifier[1];
				// Points 261–263 add 0.05 each. With 260's 0.1 that is 0.25 building fire rate if
				// summed.
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 262:
				name = "Building Fire Rate%+";
				connectedPoints = new int[] {261};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 263:
				name = "Building Fire Rate%+";
				connectedPoints = new int[] {262};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Second branch from 256, ending at the building defense notable 267.
			case 264:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {256};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 265:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {264};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 266:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {265};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 267:
				name = "Submerged Hull";
				connectedPoints = new int[] {266};
				mods = new Modifier[1];
				// PrimaryDefense_Percent is a fraction: 0.1 raises a building's primary defense by
				// 10%.
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				notable = true;
				break;
			case 268:
				name = "Building defense%+";
				connectedPoints = new int[] {267};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 269:
				name = "Building defense%+";
				connectedPoints = new int[] {268};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 270:
				name = "Building defense%+";
				connectedPoints = new int[] {269};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Third branch from 256, ending at the building HP notable 274.
			case 271:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {256};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 272:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {271};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 273:
				name = "Building Lost HP Regen%+";
				connectedPoints = new int[] {272};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_LostPercent, 0.005f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 274:
				name = "Alloy Hull";
				connectedPoints = new int[] {273};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				notable = true;
				break;
			case 275:
				name = "Building HP%+";
				connectedPoints = new int[] {274};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 276:
				name = "Building HP%+";
				connectedPoints = new int[] {275};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 277:
				name = "Building HP%+";
				connectedPoints = new int[] {276};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Point 278 lists 218 and opens the energy-resistance area. It runs through 281 and
			// reaches hub 285.
			case 278:
				name = "Commander Unit Energy Resistance+";
				connectedPoints = new int[] {218};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 279:
				name = "Commander Unit Energy Resistance+";
				connectedPoints = new int[] {278};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 280:
				name = "Commander Unit Energy Resistance+";
				connectedPoints = new int[] {279};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 281:
				name = "Centralized Refraction";
				connectedPoints = new int[] {280};
				mods = new Modifier[2];
				// The Core-only flat value 6 is paired with an allUnits immobilization fraction.
				// Points 278–281 give the commander 4 × 3 + 6 = 18 energy resistance if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 6f, new GeneralTags[]{GeneralTags.Core});
				// Immobilization_Resist_Percent is a fraction: 0.03 means 3%.
				mods[1] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 282:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {281};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 283:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {282};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 284:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {283};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			// Point 285 is listed by 286, 293 and 300, so three chains branch to infantry,
			// building and vehicle resistance.
			case 285:
				name = "Stablized Refraction";
				connectedPoints = new int[] {284};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Percent, 0.08f,ItemManager.allUnits);
				notable = true;
				break;
			case 286:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {285};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 287:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {286};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 288:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {287};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			// Point 289 is the infantry member of the three refraction-plating points, with 296
			// for buildings and 303 for vehicles.
			case 289:
				name = "Lightened Refraction Plating";
				connectedPoints = new int[] {288};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 6f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 290:
				name = "Infantry Energy Resistance+";
				connectedPoints = new int[] {289};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 291:
				name = "Infantry Energy Resistance+";
				connectedPoints = new int[] {290};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 292:
				name = "Infantry Energy Resistance+";
				connectedPoints = new int[] {291};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 293:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {285};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 294:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {293};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 295:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {294};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 296:
				name = "Stationary Refraction Plating";
				connectedPoints = new int[] {295};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 6f, new GeneralTags[]{GeneralTags.Building});
				mods[1] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 297:
				name = "Building Energy Resistance+";
				connectedPoints = new int[] {296};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 298:
				name = "Building Energy Resistance+";
				connectedPoints = new int[] {297};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Keynote 662 lists 299, so the building energy-resistance chain leads into that
			// keynote.
			case 299:
				name = "Building Energy Resistance+";
				connectedPoints = new int[] {298};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 300:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {285};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 301:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {300};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 302:
				name = "Immobilization Resistence";
				connectedPoints = new int[] {301};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			// Vehicle version of 289 and 296. It has the same values, 6 flat and 0.03
			// immobilization resistance.
			case 303:
				name = "Mobile Refraction Plating";
				connectedPoints = new int[] {302};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 6f, new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 304:
				name = "Vehicle Energy Resistance+";
				connectedPoints = new int[] {303};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 305:
				name = "Vehicle Energy Resistance+";
				connectedPoints = new int[] {304};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 306:
				name = "Vehicle Energy Resistance+";
				connectedPoints = new int[] {305};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 307:
				name = "Energy Damage%+";
				// An empty connectedPoints array lists no neighbours. Point 307 starts the
				// energy-damage chain, and other points reach it through their own links.
				connectedPoints = new int[]{};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.05f,ItemManager.allUnits);
				break;
			// Point 308 is listed by 309 and 312, so the energy-damage line splits into
			// vehicle-and-infantry and commander paths that merge at 315.
			case 308:
				name = "Energy Damage%+";
				connectedPoints = new int[] {307};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 309:
				name = "Vehicle and Infantry Energy Damage%+";
				connectedPoints = new int[] {308};
				mods = new Modifier[1];
				// The two tags in one array let a single modifier cover vehicles and infantry
				// together.
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				break;
			case 310:
				name = "Vehicle and Infantry Energy Damage%+";
				connectedPoints = new int[] {309};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				break;
			case 311:
				name = "Vehicle and Infantry Energy Damage%+";
				connectedPoints = new int[] {310};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				break;
			case 312:
				name = "Commander Energy Damage%+";
				connectedPoints = new int[] {308};
				mods = new Modifier[1];
				// Core-only branch. Points 312–314 add 0.09, and the allUnits values from 307, 308
				// and 315 add 0.14 more.
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 313:
				name = "Commander Energy Damage%+";
				connectedPoints = new int[] {312};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 314:
				name = "Commander Energy Damage%+";
				connectedPoints = new int[] {313};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 315:
				name = "Energy Weapon Proficiency";
				// Point 315 merges the vehicle/infantry branch (311) and the commander branch
				// (314) that both grow from 308.
				connectedPoints = new int[] {314,311};
				mods = new Modifier[2];
				// Point 315 is listed by 331 and 336, so both the power-regeneration chain and the
				// fire-rate chain attach here.
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.05f,ItemManager.allUnits);
				// The enum member name contains a double underscore. References to it must use
				// exactly this spelling.
				mods[1] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, 0.08f,ItemManager.allUnits);
				notable = true;
				break;
			case 316:
				name = "Deflector%+";
				// Point 316 is another point with no listed neighbours, like 307. The deflector
				// chain grows from it.
				connectedPoints = new int[]{};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.04f,ItemManager.allUnits);
				break;
			// Same shape as 307–315. Point 317 forks to 318 and 321, and both sides merge at 324.
			case 317:
				name = "Deflector%+";
				connectedPoints = new int[] {316};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 318:
				name = "Vehicle and Infantry Deflector%+";
				connectedPoints = new int[] {317};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				break;
			case 319:
				name = "Vehicle and Infantry Deflector%+";
				connectedPoints = new int[] {318};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				break;
			case 320:
				name = "Vehicle and Infantry Deflector%+";
				connectedPoints = new int[] {319};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f, new GeneralTags[]{GeneralTags.Vehicle, GeneralTags.Infantry});
				break;
			case 321:
				name = "Commander Deflector%+";
				connectedPoints = new int[] {317};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 322:
				name = "Commander Deflector%+";
				connectedPoints = new int[] {321};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 323:
				name = "Commander Deflector%+";
				connectedPoints = new int[] {322};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			// Point 324 is listed by 325 and 340, joining the deflector group to the power chain
			// and the recharge chain.
			case 324:
				name = "Deflector Proficiency";
				connectedPoints = new int[] {320,323};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.05f,ItemManager.allUnits);
				// DeflectorThreshold_Flat is an absolute value, kept separate from the
				// DeflectorRating bonuses.
				mods[1] = new Modifier(Mod_Subclass_Value.DeflectorThreshold_Flat, 5f,ItemManager.allUnits);
				notable = true;
				break;
			// Points 325–327 each add 0.03 Mana_Percent, and 328 adds 0.05, for 0.14 in total. A
			// 500-power maximum would grow by 70 if summed.
			case 325:
				name = "Power%+";
				connectedPoints = new int[] {324};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 326:
				name = "Power%+";
				connectedPoints = new int[] {325};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 327:
				name = "Power%+";
				connectedPoints = new int[] {326};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Percent, 0.03f,ItemManager.allUnits);
				break;
			// Point 328 is listed by 329 and 332, so a regeneration chain and a building-deflector
			// chain leave it.
			case 328:
				name = "Advanced Generator";
				connectedPoints = new int[] {327};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.06f,ItemManager.allUnits);
				notable = true;
				break;
			case 329:
				name = "Power regeneration%+";
				connectedPoints = new int[] {328};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.04f,ItemManager.allUnits);
				break;
			case 330:
				name = "Power regeneration%+";
				connectedPoints = new int[] {329};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.04f,ItemManager.allUnits);
				break;
			case 331:
				name = "Power regeneration%+";
				// Point 331 links to both 330 and 315, joining the power-regeneration chain to the
				// energy-weapon notable.
				connectedPoints = new int[] {330,315};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.04f,ItemManager.allUnits);
				break;
			// Building deflector points use 0.1 each. Points 332–334 plus 335's 0.15 give 0.45 if
			// summed.
			case 332:
				name = "Building Deflector%+";
				connectedPoints = new int[] {328};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 333:
				name = "Building Deflector%+";
				connectedPoints = new int[] {332};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 334:
				name = "Building Deflector%+";
				connectedPoints = new int[] {333};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.1f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Point 335 carries a numeric and a boolean modifier but does not set notable.
			case 335:
				name = "Multi Deflector Integration";
				connectedPoints = new int[] {334};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.15f, new GeneralTags[]{GeneralTags.Building});
				// A second boolean modifier on the same point. It pairs a stat bonus with a turret
				// flag for buildings.
				mods[1] = new Modifier(Mod_Subclass_Bool.Additional_Energy_Turret, true, new GeneralTags[]{GeneralTags.Building});
				break;
			// First point after 315 on the fire-rate side. Points 336–338 each give 0.03 fire rate
			// and 0.1 aim.
			case 336:
				name = "Fire rate%+";
				connectedPoints = new int[] {315};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,ItemManager.allUnits);
				// These fire-rate points carry two modifiers each, so mods is sized 2 even though
				// they are not flagged notable.
				mods[1] = new Modifier(Mod_Subclass_Value.Aim_Percent, 0.1f,ItemManager.allUnits);
				break;
			case 337:
				name = "Fire rate%+";
				connectedPoints = new int[] {336};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Aim_Percent, 0.1f,ItemManager.allUnits);
				break;
			case 338:
				name = "Fire rate%+";
				connectedPoints = new int[] {337};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Aim_Percent, 0.1f,ItemManager.allUnits);
				break;
			// Point 339 is listed by 344. The +5 power point leads to the Synchronized Focusor
			// notable at 346.
			case 339:
				name = "Quick Load";
				connectedPoints = new int[] {338};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Aim_Percent, 0.15f,ItemManager.allUnits);
				notable = true;
				break;
			// Recharge chain 340–342 leaves hub 324. It gives 0.12 Recharge_Percent, and 343 adds
			// 0.06, for 0.18.
			case 340:
				name = "Recharge%+";
				connectedPoints = new int[] {324};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 341:
				name = "Recharge%+";
				connectedPoints = new int[] {340};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 342:
				name = "Recharge%+";
				connectedPoints = new int[] {341};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 343:
				name = "Logistic Optimization";
				connectedPoints = new int[] {342};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.06f,ItemManager.allUnits);
				notable = true;
				break;
			// Point 344 is listed by 346 and 701, so the energy-weapon area also links to the
			// vehicle-cost area through 701 → 131.
			case 344:
				name = "Power+";
				connectedPoints = new int[] {339};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Flat, 5f,ItemManager.allUnits);
				break;
			// Point 345 is listed by 354 and 375, so the immobilization notable and the generator
			// notable both grow from it.
			case 345:
				name = "Power+";
				connectedPoints = new int[] {343};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Flat, 5f,ItemManager.allUnits);
				break;
			// Point 346 is listed by 347 and 350. Its energy-damage chain and penetration chain
			// converge again at 353.
			case 346:
				name = "Synchronized Focusor";
				connectedPoints = new int[] {344};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.06f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 347:
				name = "Energy DMG%+";
				connectedPoints = new int[] {346};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 348:
				name = "Energy DMG%+";
				connectedPoints = new int[] {347};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 349:
				name = "Energy DMG%+";
				connectedPoints = new int[] {348};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 350:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {346};
				mods = new Modifier[1];
				// Points 350–352 each add 0.02 penetration, and 346 adds 0.03, giving 0.09 before
				// point 353 if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 351:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {350};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 352:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {351};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 353:
				name = "Energy Weapon Mastery";
				// Point 353 merges the energy-damage chain (349) and the penetration chain (352).
				// Points 357, 360, 361, 364, 368, 371 and 667 also link to it.
				connectedPoints = new int[] {352,349};
				mods = new Modifier[1];
				// EnergyDMG_Scale is the "more" factor for energy damage. The EnergyDMG_Percent
				// points 307–349 are a separate kind.
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Scale, 0.08f,ItemManager.allUnits);
				notable = true;
				break;
			// Point 354 is listed by 355 and 358, so penetration and immobilization chains leave
			// it. Both reach 353 through 357 and 360.
			case 354:
				name = "Mobilization Scrambling";
				connectedPoints = new int[] {345};
				mods = new Modifier[2];
				// The double-underscore enum name from 315 is reused here and on 358–360.
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, 0.1f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 355:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {354};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 356:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {355};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 357:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {356,353};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 358:
				name = "Immobilization Efficiency%+";
				connectedPoints = new int[] {354};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, 0.06f,ItemManager.allUnits);
				break;
			case 359:
				name = "Immobilization Efficiency%+";
				connectedPoints = new int[] {358};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, 0.06f,ItemManager.allUnits);
				break;
			case 360:
				name = "Immobilization Efficiency%+";
				connectedPoints = new int[] {359,353};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, 0.06f,ItemManager.allUnits);
				break;
			// Point 361 begins one of the branches leaving 353. It adds 4 flat energy damage per
			// point, and 367 adds 6, giving 18 if summed.
			case 361:
				name = "Energy DMG+";
				connectedPoints = new int[] {353};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Flat, 4f,ItemManager.allUnits);
				break;
			case 362:
				name = "Energy DMG+";
				connectedPoints = new int[] {361};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Flat, 4f,ItemManager.allUnits);
				break;
			case 363:
				name = "Energy DMG+";
				connectedPoints = new int[] {362};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Flat, 4f,ItemManager.allUnits);
				break;
			case 364:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {353};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 365:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {364};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 366:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {365};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			// Point 367 merges 363 and 366 and is listed by 405, the entry to the vehicle
			// fire-rate area.
			case 367:
				name = "Energy Subsystems";
				connectedPoints = new int[] {366,363};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Flat, 6f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 368:
				name = "Fire Rate+";
				connectedPoints = new int[] {353};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 369:
				name = "Fire Rate+";
				connectedPoints = new int[] {368};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 370:
				name = "Fire Rate+";
				connectedPoints = new int[] {369};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 371:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {353};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 372:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {371};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 373:
				name = "Energy Penetration%+";
				connectedPoints = new int[] {372};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.02f,ItemManager.allUnits);
				break;
			// Point 374 merges the fire-rate run 368–370 and the penetration run 371–373. Point
			// 404 lists it.
			case 374:
				name = "Optic Reload";
				connectedPoints = new int[] {370,373};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			// Point 375 is listed by 376 and 379, splitting into a lost-power chain and a
			// regeneration-scale chain that merge at 382.
			case 375:
				name = "Generator Conpensation";
				connectedPoints = new int[] {345};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_LostPercent, 0.005f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 376:
				name = "Lost Power%+";
				connectedPoints = new int[] {375};
				mods = new Modifier[1];
				// Mana_Recov_LostPercent uses missing power. At 0.003, a unit missing 200 power
				// regains 0.6 per second from one point if this is applied per second.
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_LostPercent, 0.003f,ItemManager.allUnits);
				break;
			case 377:
				name = "Lost Power%+";
				connectedPoints = new int[] {376};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_LostPercent, 0.003f,ItemManager.allUnits);
				break;
			case 378:
				name = "Lost Power%+";
				connectedPoints = new int[] {377};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_LostPercent, 0.003f,ItemManager.allUnits);
				break;
			case 379:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {375};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 380:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {379};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 381:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {380};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 382:
				name = "Full Scale Capacitor";
				// Point 382 merges two regeneration chains (378 and 381). Five more chains (383,
				// 386, 390, 393, 397, 400) start from it.
				connectedPoints = new int[] {381,378};
				mods = new Modifier[1];
				// Mana_Scale is the "more" factor for maximum power, separate from the
				// Mana_Percent points.
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Scale, 0.08f,ItemManager.allUnits);
				// Point 382 sets notable, and its six outgoing chains join in pairs at 389, 396
				// and 403.
				notable = true;
				break;
			case 383:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {382};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 384:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {383};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 385:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {384};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 386:
				name = "Power Regeneration+";
				connectedPoints = new int[] {382};
				mods = new Modifier[1];
				// Mana_Recov_Flat is an absolute amount. Points 386–388 add 9, and 389 adds 5, for
				// 14 power per second if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_Flat, 3f,ItemManager.allUnits);
				break;
			case 387:
				name = "Power Regeneration+";
				connectedPoints = new int[] {386};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_Flat, 3f,ItemManager.allUnits);
				break;
			case 388:
				name = "Power Regeneration+";
				connectedPoints = new int[] {387};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_Flat, 3f,ItemManager.allUnits);
				break;
			// Point 389 is listed by 435, the start of the commander deflector area.
			case 389:
				name = "Parallel Generators";
				connectedPoints = new int[] {385,388};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_Flat, 5f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 390:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {382};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 391:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {390};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 392:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {391};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 393:
				name = "Power Current Regeneration%+";
				connectedPoints = new int[] {382};
				mods = new Modifier[1];
				// Mana_Recov_CurrentPercent is a per-second fraction of current power: 0.003 on
				// 300 current power gives 0.9 per second.
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_CurrentPercent, 0.003f,ItemManager.allUnits);
				break;
			case 394:
				name = "Power Current Regeneration%+";
				connectedPoints = new int[] {393};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_CurrentPercent, 0.003f,ItemManager.allUnits);
				break;
			case 395:
				name = "Power Current Regeneration%+";
				connectedPoints = new int[] {394};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_CurrentPercent, 0.003f,ItemManager.allUnits);
				break;
			// Point 396 is listed by 404, which also connects to fire-rate notable 374.
			case 396:
				name = "Compound Generators";
				connectedPoints = new int[] {395,392};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_CurrentPercent, 0.005f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 397:
				name = "Power Max Regeneration%+";
				connectedPoints = new int[] {382};
				mods = new Modifier[1];
				// Mana_Recov_MaxPercent is a per-second fraction of maximum power: 0.0015 on 1000
				// max power gives 1.5 per second.
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_MaxPercent, 0.0015f,ItemManager.allUnits);
				break;
			case 398:
				name = "Power Max Regeneration%+";
				connectedPoints = new int[] {397};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_MaxPercent, 0.0015f,ItemManager.allUnits);
				break;
			case 399:
				name = "Power Max Regeneration%+";
				connectedPoints = new int[] {398};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_MaxPercent, 0.0015f,ItemManager.allUnits);
				break;
			case 400:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {382};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 401:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {400};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 402:
				name = "Power Regeneration%+";
				connectedPoints = new int[] {401};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.02f,ItemManager.allUnits);
				break;
			case 403:
				name = "Automatic Generation";
				connectedPoints = new int[] {399,402};
				mods = new Modifier[2];
				// Point 403's 0.003 is double the 0.0015 on 397–399. Point 688 lists 403.
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Recov_MaxPercent, 0.003f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Mana_Recov_PercentScale, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 404:
				name = "Power+";
				// Point 404 links the fire-rate notable 374 and the regeneration notable 396.
				// Points 420 and 465 also reach it.
				connectedPoints = new int[] {374,396};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Flat, 5f,ItemManager.allUnits);
				break;
			// Point 405 is listed by 406 and 693, so the vehicle fire-rate chains and the
			// ability-recharge chain start here.
			case 405:
				name = "Power+";
				connectedPoints = new int[] {367};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Flat, 5f,ItemManager.allUnits);
				break;
			// Point 406 has two modifiers but does not set notable. It is listed by 407 and 410,
			// and both routes lead to 413.
			case 406:
				name = "Precision Reload";
				connectedPoints = new int[] {405};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f,new GeneralTags[]{GeneralTags.Vehicle});
				// FireRate_Flat is stored as a small absolute value next to the percent bonus. Its
				// unit depends on where the flat value is applied.
				mods[1] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.05f,ItemManager.allUnits);
				break;
			case 407:
				name = "Vehicle Fire Rate%+";
				connectedPoints = new int[] {406};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 408:
				name = "Vehicle Fire Rate%+";
				connectedPoints = new int[] {407};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 409:
				name = "Vehicle Fire Rate%+";
				connectedPoints = new int[] {408};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 410:
				name = "Fire Rate+";
				connectedPoints = new int[] {406};
				mods = new Modifier[1];
				// FireRate_Flat 0.03 per point. Points 410–412 add 0.09 flat before 413.
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 411:
				name = "Fire Rate+";
				connectedPoints = new int[] {410};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 412:
				name = "Fire Rate+";
				connectedPoints = new int[] {411};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			// Point 413 is listed by 414, 417, 421, 424, 428, 431 and keynote 663, so it is the
			// hub of the fire-rate area.
			case 413:
				name = "Targeting Mastery";
				connectedPoints = new int[] {412,409};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.06f,ItemManager.allUnits);
				// Aim_Percent is a fraction: 0.4 means 40%.
				mods[1] = new Modifier(Mod_Subclass_Value.Aim_Percent, 0.4f,ItemManager.allUnits);
				notable = true;
				break;
			case 414:
				name = "Fire Rate+";
				connectedPoints = new int[] {413};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 415:
				name = "Fire Rate+";
				connectedPoints = new int[] {414};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 416:
				name = "Fire Rate+";
				connectedPoints = new int[] {415};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 417:
				name = "Infantry Fire Rate%+";
				connectedPoints = new int[] {413};
				mods = new Modifier[1];
				// Points 417–419 each add 0.03 infantry fire rate. With 420's 0.05 that is 0.14 if
				// summed.
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 418:
				name = "Infantry Fire Rate%+";
				connectedPoints = new int[] {417};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 419:
				name = "Infantry Fire Rate%+";
				connectedPoints = new int[] {418};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 420:
				name = "Reload Asist Chips";
				// Point 420 is a three-way junction, closing the infantry and flat fire-rate
				// chains and linking to 404.
				connectedPoints = new int[] {419,416,404};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				// Each of 420, 427 and 434 pairs a group-tagged percent value with an allUnits
				// FireRate_Flat of 0.05.
				mods[1] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 421:
				name = "Fire Rate+";
				connectedPoints = new int[] {413};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 422:
				name = "Fire Rate+";
				connectedPoints = new int[] {421};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 423:
				name = "Fire Rate+";
				connectedPoints = new int[] {422};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 424:
				name = "Commander Fire Rate%+";
				connectedPoints = new int[] {413};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,new GeneralTags[]{GeneralTags.Core});
				break;
			case 425:
				name = "Commander Fire Rate%+";
				connectedPoints = new int[] {424};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,new GeneralTags[]{GeneralTags.Core});
				break;
			case 426:
				name = "Commander Fire Rate%+";
				connectedPoints = new int[] {425};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f,new GeneralTags[]{GeneralTags.Core});
				break;
			// Point 427 merges 423 and 426 and has no further listed neighbours. It is the Core
			// member of the three fire-rate notables.
			case 427:
				name = "Centralized Reload";
				connectedPoints = new int[] {423,426};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f,new GeneralTags[]{GeneralTags.Core});
				mods[1] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 428:
				name = "Fire Rate+";
				connectedPoints = new int[] {413};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 429:
				name = "Fire Rate+";
				connectedPoints = new int[] {428};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 430:
				name = "Fire Rate+";
				connectedPoints = new int[] {429};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.03f,ItemManager.allUnits);
				break;
			case 431:
				name = "Building Fire Rate%+";
				connectedPoints = new int[] {413};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 432:
				name = "Building Fire Rate%+";
				connectedPoints = new int[] {431};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 433:
				name = "Building Fire Rate%+";
				connectedPoints = new int[] {432};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.03f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Building member of the three fire-rate notables, merging 430 and 433.
			case 434:
				name = "Ammo Storage";
				connectedPoints = new int[] {430,433};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Percent, 0.05f, new GeneralTags[]{GeneralTags.Building});
				mods[1] = new Modifier(Mod_Subclass_Value.FireRate_Flat, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			// Point 435 lists 389 and leads to 436, connecting the power-regeneration area to the
			// deflector area.
			case 435:
				name = "Power+";
				connectedPoints = new int[] {389};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Flat, 5f,ItemManager.allUnits);
				break;
			case 436:
				name = "Core Deflector Optimization";
				connectedPoints = new int[] {435};
				mods = new Modifier[2];
				// DeflectorRating_Flat 10 for the commander. Points 437–439 add 15 more, for 25
				// flat if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 10f, new GeneralTags[]{GeneralTags.Core});
				mods[1] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 437:
				name = "Commander deflector+";
				connectedPoints = new int[] {436};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 438:
				name = "Commander deflector+";
				connectedPoints = new int[] {437};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 439:
				name = "Commander deflector+";
				connectedPoints = new int[] {438};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 440:
				name = "Deflector%+";
				connectedPoints = new int[] {436};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 441:
				name = "Deflector%+";
				connectedPoints = new int[] {440};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 442:
				name = "Deflector%+";
				connectedPoints = new int[] {441};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 443:
				name = "Advanced Deflector Mastery";
				// Point 443 merges the commander-deflector chain (439) and the deflector-percent
				// chain (442). Several more chains and keynote 666 grow from it.
				connectedPoints = new int[] {439,442};
				mods = new Modifier[2];
				// Point 443 is listed by 444, 447, 451, 454, 458, 461 and keynote 666. Its
				// DeflectorThreshold_Flat 8 follows the 5 on 324.
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.DeflectorThreshold_Flat, 8f,ItemManager.allUnits);
				notable = true;
				break;
			case 444:
				name = "Deflector%+";
				connectedPoints = new int[] {443};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 445:
				name = "Deflector%+";
				connectedPoints = new int[] {444};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 446:
				name = "Deflector%+";
				connectedPoints = new int[] {445};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 447:
				name = "Infantry deflector+";
				connectedPoints = new int[] {443};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 448:
				name = "Infantry deflector+";
				connectedPoints = new int[] {447};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 449:
				name = "Infantry deflector+";
				connectedPoints = new int[] {448};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Point 450 carries two modifiers but does not set notable. The same holds for 457 and
			// 464.
			case 450:
				name = "Lightened Deflector";
				connectedPoints = new int[] {449,446};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 10f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.05f,ItemManager.allUnits);
				break;
			case 451:
				name = "Deflector%+";
				connectedPoints = new int[] {443};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 452:
				name = "Deflector%+";
				connectedPoints = new int[] {451};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 453:
				name = "Deflector%+";
				connectedPoints = new int[] {452};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 454:
				name = "Vehicle deflector+";
				connectedPoints = new int[] {443};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 455:
				name = "Vehicle deflector+";
				connectedPoints = new int[] {454};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 456:
				name = "Vehicle deflector+";
				connectedPoints = new int[] {455};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 457:
				name = "Mobile Deflector Upgrade";
				connectedPoints = new int[] {453,456};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 10f, new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.05f,ItemManager.allUnits);
				break;
			case 458:
				name = "Deflector%+";
				connectedPoints = new int[] {443};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 459:
				name = "Deflector%+";
				connectedPoints = new int[] {458};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 460:
				name = "Deflector%+";
				connectedPoints = new int[] {459};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 461:
				name = "Building deflector+";
				connectedPoints = new int[] {443};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 462:
				name = "Building deflector+";
				connectedPoints = new int[] {461};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 463:
				name = "Building deflector+";
				connectedPoints = new int[] {462};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 5f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 464:
				name = "Stationary Deflector Upgrade";
				connectedPoints = new int[] {463,460};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 10f, new GeneralTags[]{GeneralTags.Building});
				mods[1] = new Modifier(Mod_Subclass_Value.DeflectorRating_Percent, 0.05f,ItemManager.allUnits);
				break;
			// Point 465 lists 404, and 466 and 469 list 465, so two chains leave it and meet at
			// 472.
			case 465:
				name = "Central Rail Dissipator";
				connectedPoints = new int[] {404};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 6f, new GeneralTags[]{GeneralTags.Core});
				// Piercing_Resist_Percent is a fraction: 0.03 means 3%.
				mods[1] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 466:
				name = "Commander Rail resistence+";
				connectedPoints = new int[] {465};
				mods = new Modifier[1];
				// Points 466–468 give the Core unit 4 rail resistance each. With 465's 6 that is
				// 18 if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 467:
				name = "Commander Rail resistence+";
				connectedPoints = new int[] {466};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 468:
				name = "Commander Rail resistence+";
				connectedPoints = new int[] {467};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 469:
				name = "Piercing resistence+";
				connectedPoints = new int[] {465};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 470:
				name = "Piercing resistence+";
				connectedPoints = new int[] {469};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 471:
				name = "Piercing resistence+";
				connectedPoints = new int[] {470};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			// Point 472 is listed by 473, 476, 480, 483, 487 and 490. Those chains meet in pairs
			// at 479, 486 and 493.
			case 472:
				name = "Magnetic Repelsor";
				connectedPoints = new int[] {468,471};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Percent, 0.08f,ItemManager.allUnits);
				notable = true;
				break;
			case 473:
				name = "Piercing resistence+";
				connectedPoints = new int[] {472};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 474:
				name = "Piercing resistence+";
				connectedPoints = new int[] {473};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 475:
				name = "Piercing resistence+";
				connectedPoints = new int[] {474};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 476:
				name = "Infantry Rail resistence+";
				connectedPoints = new int[] {472};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 477:
				name = "Infantry Rail resistence+";
				connectedPoints = new int[] {476};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 478:
				name = "Infantry Rail resistence+";
				connectedPoints = new int[] {477};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 479:
				name = "Personal Rail Dissipator";
				connectedPoints = new int[] {478,475};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 6f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 480:
				name = "Piercing resistence+";
				connectedPoints = new int[] {472};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 481:
				name = "Piercing resistence+";
				connectedPoints = new int[] {480};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 482:
				name = "Piercing resistence+";
				connectedPoints = new int[] {481};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 483:
				name = "Vehicle Rail resistence+";
				connectedPoints = new int[] {472};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 484:
				name = "Vehicle Rail resistence+";
				connectedPoints = new int[] {483};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 485:
				name = "Vehicle Rail resistence+";
				connectedPoints = new int[] {484};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 486:
				name = "Mobile Rail Dissipator";
				connectedPoints = new int[] {485,482};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 6f, new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 487:
				name = "Piercing resistence+";
				connectedPoints = new int[] {472};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 488:
				name = "Piercing resistence+";
				connectedPoints = new int[] {487};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 489:
				name = "Piercing resistence+";
				connectedPoints = new int[] {488};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.02f,ItemManager.allUnits);
				break;
			case 490:
				name = "Building Rail resistence+";
				connectedPoints = new int[] {472};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 491:
				name = "Building Rail resistence+";
				connectedPoints = new int[] {490};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 492:
				name = "Building Rail resistence+";
				connectedPoints = new int[] {491};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 4f, new GeneralTags[]{GeneralTags.Building});
				break;
			// Point 493 is also listed by 688, which links back to the power-regeneration notable
			// 403.
			case 493:
				name = "Stationary Rail Dissipator";
				connectedPoints = new int[] {489,492};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 6f, new GeneralTags[]{GeneralTags.Building});
				mods[1] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 0.03f,ItemManager.allUnits);
				notable = true;
				break;
			case 494:
				name = "Rail DMG%+";
				// Point 494 has no listed neighbours and starts the rail-damage branch.
				connectedPoints = new int[]{};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.04f,ItemManager.allUnits);
				break;
			// Point 495 is listed by 496 and 499, splitting into commander and infantry
			// rail-damage paths that merge at 502.
			case 495:
				name = "Rail DMG%+";
				connectedPoints = new int[] {494};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 496:
				name = "Commander Rail DMG%+";
				connectedPoints = new int[] {495};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 497:
				name = "Commander Rail DMG%+";
				connectedPoints = new int[] {496};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 498:
				name = "Commander Rail DMG%+";
				connectedPoints = new int[] {497};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 499:
				name = "Infantry Rail DMG%+";
				connectedPoints = new int[] {495};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 500:
				name = "Infantry Rail DMG%+";
				connectedPoints = new int[] {499};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 501:
				name = "Infantry Rail DMG%+";
				connectedPoints = new int[] {500};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Point 502 has two modifiers but does not set notable. It is listed by 513, so the
			// rail line feeds the shield points.
			case 502:
				name = "Magnetic Override";
				connectedPoints = new int[] {501,498};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.Piercing_Efficiency_Percent, 0.08f,ItemManager.allUnits);
				break;
			case 503:
				name = "Shield%+";
				// Point 503 has no listed neighbours and starts the shield (ES) branch.
				connectedPoints = new int[]{};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.04f,ItemManager.allUnits);
				break;
			// Point 504 is listed by 505 and 508, so commander and infantry shield paths form and
			// merge at 511.
			case 504:
				name = "Shield%+";
				connectedPoints = new int[] {503};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 505:
				name = "Commander Shield%+";
				connectedPoints = new int[] {504};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 506:
				name = "Commander Shield%+";
				connectedPoints = new int[] {505};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 507:
				name = "Commander Shield%+";
				connectedPoints = new int[] {506};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 508:
				name = "Infantry Shield%+";
				connectedPoints = new int[] {504};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 509:
				name = "Infantry Shield%+";
				connectedPoints = new int[] {508};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 510:
				name = "Infantry Shield%+";
				connectedPoints = new int[] {509};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Point 511 has two modifiers and does not set notable. Point 512 lists it.
			case 511:
				name = "Advanced Shielding";
				connectedPoints = new int[] {510,507};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.05f,ItemManager.allUnits);
				// ES_Recov_Delay_Percent changes the shield recovery delay by a fraction: 0.1
				// means 10%.
				mods[1] = new Modifier(Mod_Subclass_Value.ES_Recov_Delay_Percent, 0.1f,ItemManager.allUnits);
				break;
			// Point 512 is listed by 514, 544 and 676, so the shield notable 544 and the
			// weapon-cost chain both attach here.
			case 512:
				name = "Shield+";
				connectedPoints = new int[] {511};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 10f,ItemManager.allUnits);
				break;
			// Point 513 is listed by 514, 515 and 603, so it is the junction of the range, shield
			// and resistance areas.
			case 513:
				name = "Shield+";
				connectedPoints = new int[] {502};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 10f,ItemManager.allUnits);
				break;
			case 514:
				name = "Shield+";
				// Point 514 links 512 and 513, connecting the shield chain to the rail-damage
				// notable 502 through 513.
				connectedPoints = new int[] {512,513};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 10f,ItemManager.allUnits);
				break;
			// Point 515 is listed by 516, 522, 523, 526, 530, 533, 537 and 540. Those eight chains
			// meet in pairs at 519, 529, 536 and 543.
			case 515:
				name = "Extension";
				connectedPoints = new int[] {513};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.1f,ItemManager.allUnits);
				notable = true;
				break;
			case 516:
				name = "Movement Speed%+";
				connectedPoints = new int[] {515};
				mods = new Modifier[1];
				// Each point of movement speed adds 0.04. Points 516–518 give 0.12 if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 517:
				name = "Movement Speed%+";
				connectedPoints = new int[] {516};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 518:
				name = "Movement Speed%+";
				connectedPoints = new int[] {517};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			// Building member of the four targeting notables. Its range chain 520–522 also loops
			// back to 515 through 522.
			case 519:
				name = "Stationary Targeting";
				connectedPoints = new int[] {518};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.08f, new GeneralTags[]{GeneralTags.Building});
				notable = true;
				break;
			case 520:
				name = "Building Weapon Range%+";
				connectedPoints = new int[] {519};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 521:
				name = "Building Weapon Range%+";
				connectedPoints = new int[] {520};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 522:
				name = "Building Weapon Range%+";
				// Point 522 links back to 515 as well as 521, so the building-range chain is
				// reachable from both ends.
				connectedPoints = new int[] {521,515};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 523:
				name = "Movement Speed%+";
				connectedPoints = new int[] {515};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 524:
				name = "Movement Speed%+";
				connectedPoints = new int[] {523};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 525:
				name = "Movement Speed%+";
				connectedPoints = new int[] {524};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 526:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {515};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 527:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {526};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 528:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {527};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Point 529 merges an infantry range chain with a movement chain. Points 526–528 and
			// 529 give infantry 0.2 range if summed.
			case 529:
				name = "Portable Targeting Uplink";
				connectedPoints = new int[] {528,525};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.08f, new GeneralTags[]{GeneralTags.Infantry});
				notable = true;
				break;
			case 530:
				name = "Movement Speed%+";
				connectedPoints = new int[] {515};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 531:
				name = "Movement Speed%+";
				connectedPoints = new int[] {530};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 532:
				name = "Movement Speed%+";
				connectedPoints = new int[] {531};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 533:
				name = "Vehicle Weapon Range%+";
				connectedPoints = new int[] {515};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 534:
				name = "Vehicle Weapon Range%+";
				connectedPoints = new int[] {533};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 535:
				name = "Vehicle Weapon Range%+";
				connectedPoints = new int[] {534};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 536:
				// Vehicle member of the targeting notables. It has the same 0.08
				// WeaponRange_Percent.
				name = "Mobile Targeting Uplink";
				connectedPoints = new int[] {532,535};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.08f, new GeneralTags[]{GeneralTags.Vehicle});
				notable = true;
				break;
			case 537:
				name = "Movement Speed%+";
				connectedPoints = new int[] {515};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 538:
				name = "Movement Speed%+";
				connectedPoints = new int[] {537};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 539:
				name = "Movement Speed%+";
				connectedPoints = new int[] {538};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.04f,ItemManager.allUnits);
				break;
			case 540:
				name = "Commander Weapon Range%+";
				connectedPoints = new int[] {515};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 541:
				name = "Commander Weapon Range%+";
				connectedPoints = new int[] {540};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 542:
				name = "Commander Weapon Range%+";
				connectedPoints = new int[] {541};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.04f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 543:
				// Core member of the targeting notables. It merges commander range 540–542 with
				// movement 537–539.
				name = "Central Targeting Uplink";
				connectedPoints = new int[] {542,539};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.08f, new GeneralTags[]{GeneralTags.Core});
				notable = true;
				break;
			// ES_Scale is the "more" factor for shields. Point 544 is listed by 545, 548, 552,
			// 555, 559, 562, 566 and 569.
			case 544:
				name = "Advanced Shielding";
				connectedPoints = new int[] {512};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, 0.08f,ItemManager.allUnits);
				notable = true;
				break;
			case 545:
				name = "Shield%+";
				connectedPoints = new int[] {544};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 546:
				name = "Shield%+";
				connectedPoints = new int[] {545};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 547:
				name = "Shield%+";
				connectedPoints = new int[] {546};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 548:
				name = "Infantry Shield+";
				connectedPoints = new int[] {544};
				mods = new Modifier[1];
				// ES_Flat 20 per point for infantry. Points 548–550 and 551 add 60 + 30 = 90
				// shield if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 549:
				name = "Infantry Shield+";
				connectedPoints = new int[] {548};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 550:
				name = "Infantry Shield+";
				connectedPoints = new int[] {549};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 551:
				name = "Portable Shield";
				connectedPoints = new int[] {550,547};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 30f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 552:
				name = "Shield%+";
				connectedPoints = new int[] {544};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 553:
				name = "Shield%+";
				connectedPoints = new int[] {552};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 554:
				name = "Shield%+";
				connectedPoints = new int[] {553};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 555:
				name = "Vehicle Shield+";
				connectedPoints = new int[] {544};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 556:
				name = "Vehicle Shield+";
				connectedPoints = new int[] {555};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 557:
				name = "Vehicle Shield+";
				connectedPoints = new int[] {556};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 558:
				// Vehicle shield notable. Its percent value stays on allUnits like the infantry
				// version at 551.
				name = "Mobile Shield";
				connectedPoints = new int[] {554,557};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 30f, new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 559:
				name = "Shield%+";
				connectedPoints = new int[] {544};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 560:
				name = "Shield%+";
				connectedPoints = new int[] {559};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 561:
				name = "Shield%+";
				connectedPoints = new int[] {560};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 562:
				name = "Commander Shield+";
				connectedPoints = new int[] {544};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 563:
				name = "Commander Shield+";
				connectedPoints = new int[] {562};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 564:
				name = "Commander Shield+";
				connectedPoints = new int[] {563};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 565:
				// Commander shield notable, merging 561 and 564.
				name = "Central Shield";
				connectedPoints = new int[] {564,561};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 30f, new GeneralTags[]{GeneralTags.Core});
				mods[1] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 566:
				name = "Shield%+";
				connectedPoints = new int[] {544};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 567:
				name = "Shield%+";
				connectedPoints = new int[] {566};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 568:
				name = "Shield%+";
				connectedPoints = new int[] {567};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 569:
				name = "Building Shield+";
				connectedPoints = new int[] {544};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 570:
				name = "Building Shield+";
				connectedPoints = new int[] {569};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 571:
				name = "Building Shield+";
				connectedPoints = new int[] {570};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 20f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 572:
				// Building shield notable, merging 568 and 571. It closes the last of the four
				// pairs from 544.
				name = "Stationary Shield";
				connectedPoints = new int[] {568,571};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 30f, new GeneralTags[]{GeneralTags.Building});
				mods[1] = new Modifier(Mod_Subclass_Value.ES_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			// Point 573 is listed by 574 and 633, so the infantry area and the rail-mastery area
			// grow from this shield point.
			case 573:
				name = "Shield+";
				connectedPoints = new int[] {514};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 10f,ItemManager.allUnits);
				break;
			// Point 574 is listed by 575, 578, 582, 585, 589, 592, 596 and 599. It does not set
			// notable.
			case 574:
				name = "Overwhelm";
				connectedPoints = new int[] {573};
				mods = new Modifier[1];
				// A 10% cost cut limited to infantry. Negative values lower cost, as with the
				// other ManaCost_Percent points.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.1f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 575:
				name = "Infantry DMG+";
				connectedPoints = new int[] {574};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 576:
				name = "Infantry DMG+";
				connectedPoints = new int[] {575};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 577:
				name = "Infantry DMG+";
				connectedPoints = new int[] {576};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 578:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {574};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 579:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {578};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 580:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {579};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Point 581 merges infantry damage 575–577 and range 578–580. Infantry gets 0.09 +
			// 0.05 = 0.14 damage if summed.
			case 581:
				name = "Infantry output";
				connectedPoints = new int[] {577,580};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.DMG_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				notable = true;
				break;
			case 582:
				// This name has no "%", unlike its neighbours, but the modifier is still
				// WeaponRange_Percent 0.03.
				name = "Infantry Weapon Range+";
				connectedPoints = new int[] {574};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 583:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {582};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 584:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {583};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 585:
				name = "Infantry Defense%+";
				connectedPoints = new int[] {574};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 586:
				name = "Infantry Defense%+";
				connectedPoints = new int[] {585};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 587:
				name = "Infantry Defense%+";
				connectedPoints = new int[] {586};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Point 588 merges range and defense chains. Points 585–588 add 0.14
			// PrimaryDefense_Percent to infantry if summed.
			case 588:
				name = "Group Defense";
				connectedPoints = new int[] {587,584};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.PrimaryDefense_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				notable = true;
				break;
			case 589:
				name = "Infantry Weapon Range+";
				connectedPoints = new int[] {574};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 590:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {589};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 591:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {590};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 592:
				name = "Infantry HP%+";
				connectedPoints = new int[] {574};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 593:
				name = "Infantry HP%+";
				connectedPoints = new int[] {592};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 594:
				name = "Infantry HP%+";
				connectedPoints = new int[] {593};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Point 595 merges range 589–591 and HP 592–594. Infantry gains 0.14 HP from this pair
			// if summed.
			case 595:
				name = "ExoSkeleton";
				connectedPoints = new int[] {591,594};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.HP_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				notable = true;
				break;
			case 596:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {574};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 597:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {596};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 598:
				name = "Infantry Weapon Range%+";
				connectedPoints = new int[] {597};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 599:
				name = "Infantry Movespeed%+";
				connectedPoints = new int[] {574};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 600:
				name = "Infantry Movespeed%+";
				connectedPoints = new int[] {599};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 601:
				name = "Infantry Movespeed%+";
				connectedPoints = new int[] {600};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.03f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			// Point 602 merges range 596–598 and movement 599–601. Infantry moves 0.09 + 0.05 =
			// 0.14 faster if summed.
			case 602:
				name = "Bipedal Motor";
				connectedPoints = new int[] {601,598};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.MoveSpeed_Percent, 0.05f, new GeneralTags[]{GeneralTags.Infantry});
				notable = true;
				break;
			// Point 603 is listed by 604 and 697, so the ability-cost chain 697–700 attaches here
			// as well as the resistance hub.
			case 603:
				name = "Shield+";
				connectedPoints = new int[] {513};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 10f,ItemManager.allUnits);
				break;
			// Point 604 is listed by 605, 608, 612, 615, 619, 622, 626, 629 and keynote 669. It
			// gives all units 0.08 BallisticDMG_Resist_Rating_Percent.
			case 604:
				name = "Shock Absorbant Armor";
				connectedPoints = new int[] {603};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Percent, 0.08f,ItemManager.allUnits);
				notable = true;
				break;
			case 605:
				name = "Infantry Ballistic Resist+";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				// Points 605–607 add 3 ballistic resistance each for infantry, 9 in total.
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 606:
				name = "Infantry Ballistic Resist+";
				connectedPoints = new int[] {605};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 607:
				name = "Infantry Ballistic Resist+";
				connectedPoints = new int[] {606};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 608:
				name = "Supression Resist%+";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 609:
				name = "Supression Resist%+";
				connectedPoints = new int[] {608};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 610:
				name = "Supression Resist%+";
				connectedPoints = new int[] {609};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			// Point 611 merges infantry ballistic resistance with suppression resistance. Points
			// 608–611 give 0.14 Supression_Resist_Percent if summed.
			case 611:
				name = "Elastic Materials";
				connectedPoints = new int[] {610,607};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 5f, new GeneralTags[]{GeneralTags.Infantry});
				notable = true;
				break;
			case 612:
				name = "Vehicle Ballistic Resist+";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 613:
				name = "Vehicle Ballistic Resist+";
				connectedPoints = new int[] {612};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 614:
				name = "Vehicle Ballistic Resist+";
				connectedPoints = new int[] {613};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 615:
				name = "Supression Resist%+";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 616:
				name = "Supression Resist%+";
				connectedPoints = new int[] {615};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 617:
				name = "Supression Resist%+";
				connectedPoints = new int[] {616};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 618:
				// Vehicle member of the four resistance notables. It adds 5 energy resistance for
				// vehicles.
				name = "Layered plating";
				connectedPoints = new int[] {614,617};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 5f, new GeneralTags[]{GeneralTags.Vehicle});
				notable = true;
				break;
			case 619:
				name = "Commander Ballistic Resist+";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 620:
				name = "Commander Ballistic Resist+";
				connectedPoints = new int[] {619};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 621:
				name = "Commander Ballistic Resist+";
				connectedPoints = new int[] {620};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 622:
				name = "Supression Resist%+";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 623:
				name = "Supression Resist%+";
				connectedPoints = new int[] {622};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 624:
				name = "Supression Resist%+";
				connectedPoints = new int[] {623};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 625:
				// Commander member of the four, merging 621 and 624.
				name = "Commander Plating";
				connectedPoints = new int[] {621,624};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 5f, new GeneralTags[]{GeneralTags.Core});
				notable = true;
				break;
			case 626:
				name = "Building Ballistic Resist+";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 627:
				name = "Building Ballistic Resist+";
				connectedPoints = new int[] {626};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 628:
				name = "Building Ballistic Resist+";
				connectedPoints = new int[] {627};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 3f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 629:
				name = "Supression Resist%+";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 630:
				name = "Supression Resist%+";
				connectedPoints = new int[] {629};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 631:
				name = "Supression Resist%+";
				connectedPoints = new int[] {630};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 632:
				// Building member of the four, merging 628 and 631.
				name = "Stablized Ground";
				connectedPoints = new int[] {631,628};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 0.05f,ItemManager.allUnits);
				mods[1] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 5f, new GeneralTags[]{GeneralTags.Building});
				notable = true;
				break;
			// Point 633 is listed by 634, 637, 641, 644, 648, 651, 655, 658 and keynote 664.
			// RailDMG_Scale 0.08 is the "more" factor for rail damage.
			case 633:
				name = "Rail Mastery";
				connectedPoints = new int[] {573};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Scale, 0.08f,ItemManager.allUnits);
				notable = true;
				break;
			case 634:
				name = "Rail DMG%+";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 635:
				name = "Rail DMG%+";
				connectedPoints = new int[] {634};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 636:
				name = "Rail DMG%+";
				connectedPoints = new int[] {635};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 637:
				name = "Infantry Rail DMG+";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				// RailDMG_Flat 5 per infantry point. Points 637–639 and 640 add 23 flat if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 638:
				name = "Infantry Rail DMG+";
				connectedPoints = new int[] {637};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 639:
				name = "Infantry Rail DMG+";
				connectedPoints = new int[] {638};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Infantry});
				break;
			case 640:
				name = "Portable Superconductor";
				connectedPoints = new int[] {636,639};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 8f, new GeneralTags[]{GeneralTags.Infantry});
				mods[1] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 641:
				name = "Rail DMG%+";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 642:
				name = "Rail DMG%+";
				connectedPoints = new int[] {641};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 643:
				name = "Rail DMG%+";
				connectedPoints = new int[] {642};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 644:
				name = "Vehicle Rail DMG+";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 645:
				name = "Vehicle Rail DMG+";
				connectedPoints = new int[] {644};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 646:
				name = "Vehicle Rail DMG+";
				connectedPoints = new int[] {645};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Vehicle});
				break;
			case 647:
				// Vehicle rail notable. Its chain pairs 643 and 646.
				name = "Mobile Superconductor";
				connectedPoints = new int[] {646,643};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 8f, new GeneralTags[]{GeneralTags.Vehicle});
				mods[1] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 648:
				name = "Rail DMG%+";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 649:
				name = "Rail DMG%+";
				connectedPoints = new int[] {648};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 650:
				name = "Rail DMG%+";
				connectedPoints = new int[] {649};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 651:
				name = "Commander Rail DMG+";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 652:
				name = "Commander Rail DMG+";
				connectedPoints = new int[] {651};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 653:
				name = "Commander Rail DMG+";
				connectedPoints = new int[] {652};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Core});
				break;
			case 654:
				// Commander rail notable, merging 650 and 653.
				name = "Central Superconductor";
				connectedPoints = new int[] {650,653};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 8f, new GeneralTags[]{GeneralTags.Core});
				mods[1] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 655:
				name = "Rail DMG%+";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 656:
				name = "Rail DMG%+";
				connectedPoints = new int[] {655};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 657:
				name = "Rail DMG%+";
				connectedPoints = new int[] {656};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.03f,ItemManager.allUnits);
				break;
			case 658:
				name = "Building Rail DMG+";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 659:
				name = "Building Rail DMG+";
				connectedPoints = new int[] {658};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 660:
				name = "Building Rail DMG+";
				connectedPoints = new int[] {659};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 5f, new GeneralTags[]{GeneralTags.Building});
				break;
			case 661:
				// Building rail notable, the last of the four pairs from 633.
				name = "Massive Superconductor";
				connectedPoints = new int[] {660,657};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 8f, new GeneralTags[]{GeneralTags.Building});
				mods[1] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, 0.05f,ItemManager.allUnits);
				notable = true;
				break;
			case 662:
				name = "Fortress";
				// Keynote 662 is reachable only through 299, the end of the building
				// energy-resistance chain. The −0.5 speed and −0.3 damage taken both use the Core
				// tag.
				connectedPoints = new int[] {299};
				mods = new Modifier[2];
				// Keynotes can carry large trade-offs. MoveSpeed_Scale -0.5 would halve the core
				// unit's speed if applied as 1 + value, alongside a 30% cut in damage taken.
				mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, -0.5f, new GeneralTags[]{GeneralTags.Core});
				mods[1] = new Modifier(Mod_Subclass_Value.Damage_Taken_Scale, -0.3f, new GeneralTags[]{GeneralTags.Core});
				// keynote is a separate flag from notable. These points set only keynote.
				keynote = true;
				break;
			// Keynote 663 lists 413, the fire-rate hub. Its single boolean modifier holds no
			// magnitude for a formatter to read.
			case 663:
				name = "Oribtal Recharge";
				connectedPoints = new int[] {413};
				mods = new Modifier[1];
				// A keynote may consist of one boolean flag with no numeric stat. Its effect lives
				// wherever Orbital_Recharge is checked.
				mods[0] = new Modifier(Mod_Subclass_Bool.Orbital_Recharge, true, new GeneralTags[]{GeneralTags.Core});
				keynote = true;
				break;
			// Keynote 664 lists 633, the rail-mastery hub, and gives the Core unit a boolean flag.
			case 664:
				name = "Permissive Shield";
				connectedPoints = new int[] {633};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Bool.Partial_Shield, true, new GeneralTags[]{GeneralTags.Core});
				keynote = true;
				break;
			// Keynote 665 lists 121, the end of the current-HP regeneration chain.
			case 665:
				name = "Brute Force Conversion";
				connectedPoints = new int[] {121};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Bool.Deploy_On_HP, true, new GeneralTags[]{GeneralTags.Core});
				keynote = true;
				break;
			// Keynote 666 lists 443, the deflector mastery hub.
			case 666:
				name = "Weapon system intergration";
				connectedPoints = new int[] {443};
				mods = new Modifier[1];
				// The Weapon tag is used here instead of a unit group.
				mods[0] = new Modifier(Mod_Subclass_Bool.Weapon_On_HP, true, new GeneralTags[]{GeneralTags.Weapon});
				keynote = true;
				break;
			// Keynote 667 lists 353 and tags its flag with Deployment, not a unit group.
			case 667:
				name = "Long Ranged Sensor";
				connectedPoints = new int[] {353};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Bool.Ranged_Deployment, true, new GeneralTags[]{GeneralTags.Deployment});
				keynote = true;
				break;
			// Keynote 668 lists 153, the end of the vehicle lifespan chain.
			case 668:
				name = "Enduring";
				connectedPoints = new int[] {153};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Bool.Low_Hp_Defense, true, new GeneralTags[]{GeneralTags.Core});
				keynote = true;
				break;
			// Keynote 669 lists 604, the ballistic-resistance hub.
			case 669:
				name = "Overwhelming Power";
				connectedPoints = new int[] {604};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Bool.Hp_Convert_DMG, true, new GeneralTags[]{GeneralTags.Core});
				keynote = true;
				break;
			// Point 670 lists 131 and opens the hull cost chain 670–675.
			case 670:
				name = "Hull Cost-";
				connectedPoints = new int[] {131};
				mods = new Modifier[1];
				// The Hull tag limits the cost cut to hull parts, separate from the unit groups.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Hull});
				break;
			case 671:
				name = "Hull Cost-";
				connectedPoints = new int[] {670};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Hull});
				break;
			case 672:
				name = "Hull Cost-";
				connectedPoints = new int[] {671};
				mods = new Modifier[1];
				// Five points of −0.03 from 670–674 give −0.15 hull cost. A 100-cost hull would
				// cost 85 if summed.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Hull});
				break;
			case 673:
				name = "Hull Cost-";
				connectedPoints = new int[] {672};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Hull});
				break;
			case 674:
				name = "Hull Cost-";
				connectedPoints = new int[] {673};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Hull});
				break;
			// Keynote 675 adds ManaCost_Scale 0.3 on top of the chain's cuts. If applied after the
			// −0.15, a 100-cost hull would go 85 → 110.5.
			case 675:
				name = "Combinational Hull augmentation";
				connectedPoints = new int[]{674};
				mods = new Modifier[2];
				// A positive ManaCost_Scale on the Hull tag sits next to the extra-hull flag, so
				// this keynote pairs an added hull slot with a cost factor.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, 0.3f,new GeneralTags[]{GeneralTags.Hull});
				mods[1] = new Modifier(Mod_Subclass_Bool.Additional_Hull, true, new GeneralTags[]{GeneralTags.Hull});
				keynote = true;
				break;
			// Point 676 lists 512 and opens the Weapon-tagged cost chain 677–682.
			case 676:
				name = "Shield+";
				connectedPoints = new int[] {512};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ES_Flat, 10f,ItemManager.allUnits);
				break;
			case 677:
				name = "Hull Cost-";
				connectedPoints = new int[] {676};
				mods = new Modifier[1];
				// Points 677–681 are named "Hull Cost-" but carry the Weapon tag. The tag, not the
				// name, decides which items the modifier reaches.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Weapon});
				break;
			case 678:
				name = "Hull Cost-";
				connectedPoints = new int[] {677};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Weapon});
				break;
			case 679:
				name = "Hull Cost-";
				connectedPoints = new int[] {678};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Weapon});
				break;
			case 680:
				name = "Hull Cost-";
				connectedPoints = new int[] {679};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Weapon});
				break;
			case 681:
				name = "Hull Cost-";
				connectedPoints = new int[] {680};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.03f,new GeneralTags[]{GeneralTags.Weapon});
				break;
			// Keynote 682 pairs ManaCost_Scale 0.3 on the Weapon tag with an extra-weapon flag,
			// mirroring 675 for hulls.
			case 682:
				name = "Multi Weapon Implementation";
				connectedPoints = new int[]{681};
				mods = new Modifier[2];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, 0.3f,new GeneralTags[]{GeneralTags.Weapon});
				mods[1] = new Modifier(Mod_Subclass_Bool.Additional_Weapon, true, new GeneralTags[]{GeneralTags.Weapon});
				keynote = true;
				break;
			// Point 683 lists 234, the end of the vehicle HP chain, and opens deployment cost
			// 683–687.
			case 683:
				name = "Deployment Cost-";
				connectedPoints = new int[] {234};
				mods = new Modifier[1];
				// Points 683–686 add −0.02 each, −0.08 in total, before the capacity notable at
				// 687.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Deployment});
				break;
			case 684:
				name = "Deployment Cost-";
				connectedPoints = new int[] {683};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Deployment});
				break;
			case 685:
				name = "Deployment Cost-";
				connectedPoints = new int[] {684};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Deployment});
				break;
			case 686:
				name = "Deployment Cost-";
				connectedPoints = new int[] {685};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Deployment});
				break;
			case 687:
				name = "Deployment Capacity";
				connectedPoints = new int[]{686};
				mods = new Modifier[1];
				// A boolean notable with no numeric bonus. The same Additional_Deployment flag
				// also appears on point 692.
				mods[0] = new Modifier(Mod_Subclass_Bool.Additional_Deployment, true, new GeneralTags[]{GeneralTags.Deployment});
				notable = true;
				break;
			case 688:
				name = "Power+";
				// Point 688 links 493 and 403, joining the rail-resistance notable to the
				// power-regeneration notable.
				connectedPoints = new int[] {493,403};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Mana_Flat, 5f,ItemManager.allUnits);
				break;
			// Deployment recharge chain 689–691 leaves 688. Each point adds 0.05, for 0.15 in
			// total.
			case 689:
				name = "Deployment Recharge+";
				connectedPoints = new int[]{688};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.05f,new GeneralTags[]{GeneralTags.Deployment});
				break;
			case 690:
				name = "Deployment Recharge+";
				connectedPoints = new int[]{689};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.05f,new GeneralTags[]{GeneralTags.Deployment});
				break;
			case 691:
				name = "Deployment Recharge+";
				connectedPoints = new int[]{690};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.05f,new GeneralTags[]{GeneralTags.Deployment});
				break;
			// Second deployment-capacity notable with the same boolean as 687. It is reachable
			// through 688 rather than 234.
			case 692:
				name = "Deployment Capacity";
				connectedPoints = new int[]{691};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Bool.Additional_Deployment, true, new GeneralTags[]{GeneralTags.Deployment});
				notable = true;
				break;
			// Point 693 lists 405, and the ability recharge chain 693–695 adds 0.15
			// Recharge_Percent for abilities.
			case 693:
				name = "Ability Recharge+";
				connectedPoints = new int[] {405};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.05f, new GeneralTags[]{GeneralTags.Ability});
				break;
			case 694:
				name = "Ability Recharge+";
				connectedPoints = new int[]{693};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.05f, new GeneralTags[]{GeneralTags.Ability});
				break;
			case 695:
				name = "Ability Recharge+";
				connectedPoints = new int[]{694};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.Recharge_Percent, 0.05f, new GeneralTags[]{GeneralTags.Ability});
				break;
			// Point 696 is one of two ability-capacity notables, with 700. Each has one boolean
			// modifier.
			case 696:
				name = "Ability Capacity";
				connectedPoints = new int[]{695};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Bool.Additional_Ability, true, new GeneralTags[]{GeneralTags.Ability});
				notable = true;
				break;
			// Point 697 lists 603 and is listed by 698 and 702, so the ability-cost chain also
			// connects to the hitpoint chain near 163.
			case 697:
				name = "Ability Cost-";
				connectedPoints = new int[] {603};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Ability});
				break;
			case 698:
				name = "Ability Cost-";
				connectedPoints = new int[]{697};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Ability});
				break;
			case 699:
				name = "Ability Cost-";
				connectedPoints = new int[]{698};
				mods = new Modifier[1];
				// Points 697–699 each add −0.02 to ability cost, −0.06 in total, before the
				// capacity notable at 700.
				mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Percent, -0.02f,new GeneralTags[]{GeneralTags.Ability});
				break;
			case 700:
				name = "Ability Capacity";
				connectedPoints = new int[]{699};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Bool.Additional_Ability, true, new GeneralTags[]{GeneralTags.Ability});
				notable = true;
				break;
			case 701:
				name = "Hitpoint+";
				// Points 701 and 702 each join two distant chains (344 with 131, and 697 with
				// 163).
				connectedPoints = new int[] {344,131};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				break;
			// Point 702 links 697 and 163. Like 701, it sets only name, connectedPoints and mods.
			case 702:
				name = "Hitpoint+";
				connectedPoints = new int[] {697,163};
				mods = new Modifier[1];
				mods[0] = new Modifier(Mod_Subclass_Value.HP_Flat, 10f,ItemManager.allUnits);
				break;
			default:
				// Unmatched IDs only produce log output. The object is still created with just
				// skillPointID set, so callers should pass IDs in the range 0–702.
				Debug.Log ("unknown skill point");
				// The ID is logged as a second message after the fixed text. name,
				// connectedPoints, mods and description are not assigned for such an ID, so any
				// code that reads mods or connectedPoints from this object must handle whatever
				// default those fields hold.
				Debug.Log (pointID);
				break;
		}
	}
}
