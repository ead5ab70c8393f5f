/*
 * Defines every item perk by a numeric ID and turns a perk's modifiers into display text. The
 * constructor is one switch over IDs 0 to 358. It fills the name, rarity weight, tier, the unique
 * and positive flags, the class, the tags and a small Modifier array, and nothing else in the
 * class writes those fields afterwards. PerkDescription walks that Modifier array in order and
 * appends one newline-led line per entry, using Increase_Decrease, Regen_Degen, More_Less and
 * PercentConversion to choose wording from the sign and to print percents. The constructor must
 * have run with a known ID before PerkDescription is called, because the description reads mods
 * without a null check.
 */
using UnityEngine;
using System;

/// <summary>
/// System.Serializable lets Unity's serializer store the public fields below (name, weights, flags,
/// class, mods and tags) as part of whatever object holds an ItemPerks field, and show them in the
/// inspector.
/// </summary>
[Serializable]
public class ItemPerks {
    /// <summary>
    /// Display name chosen by the ID switch, and left null when the ID is unknown. Names are not
    /// unique keys: IDs 339 and 346 both produce "Tier 1 HP% Regeneration", and the same holds for
    /// tiers 2 to 6 of those two runs, with different magnitudes and tags. Code that must tell
    /// perks apart should compare perkID, not perkName.
    /// </summary>
    public string perkName;
    public string perkDescription;
    /// <summary>
    /// perkID holds the constructor argument, even one the switch does not recognise. rarityWeight
    /// is 20 for every tiered stat ladder and 10 for most behaviour perks. Some unique perks also
    /// use 20 (Follow, Automatic aiming, Automatic Escape, Slow Aim, Fast Drop, reduced Shielding,
    /// Reduced AOE, HP% Degeneration), so the weight cannot be inferred from uniquePerk. perkTier
    /// lies between 1 and 6 for every known ID and stays 0 only after the default branch.
    /// </summary>
    public int perkID,rarityWeight,perkTier;
    /// <summary>
    /// Every known case sets both flags. positivePerk describes the perk's overall effect, not the
    /// sign of any magnitude. Tier 1 Cost- (ID 4) stores -0.08 and is positive, and Fast Drop
    /// stores a negative deploy delay and is positive. Chain, splash and projectile perks carry a
    /// negative DMG_Scale yet are positive, while Reckless stores +0.1 damage taken and is
    /// negative.
    /// </summary>
    public bool uniquePerk,positivePerk;
    /// <summary>
    /// Groups perks by the stat or behaviour they touch, and one class usually holds both
    /// directions. HP covers Hitpoint+ and Hitpoint- at every tier, and paired behaviours share a
    /// class too: Agitation and Enrage, Attentive and Negligent, Inspiring and OverValued,
    /// OverCautions and Vengeful, Dispersion and Biased Plating. Code that needs to know the
    /// direction must also read positivePerk.
    /// </summary>
    public PerkClass perkClass;
    /// <summary>
    /// The effect entries, one to three per perk. Most perks hold one entry. Chain and splash perks
    /// hold a flag, a numeric parameter and a damage penalty, Reckless holds a flag and a
    /// damage-taken scale, and the projectile perks hold a count and a damage penalty. Array order
    /// is the order in which PerkDescription prints its lines.
    /// </summary>
    public Modifier[] mods;
    /// <summary>
    /// The zero-length initializer runs before the constructor body. The cost perks (IDs 4, 9, 22
    /// to 24, 37 to 39) never assign tags, so they keep an empty array rather than null. IDs 339 to
    /// 344 and 358 instead assign new GeneralTags[1], a one-element array holding the enum's
    /// default value, which is not the same as having no tags.
    /// </summary>
    public GeneralTags[] tags=new GeneralTags[0];  
    /// <summary>
    /// Looks the ID up in one switch and assigns the perk's data. A known ID always sets name,
    /// weight, tier, both flags, class and mods, and sets tags except for the cost perks. An
    /// unknown ID only logs a message. That leaves perkName and mods null, the numbers zero, the
    /// flags false and perkClass at its default value, so such an object cannot be passed to
    /// PerkDescription.
    /// </summary>
    public ItemPerks(int perk) {
        // Assigned before the switch so that the object records the requested number even when the
        // default branch runs and nothing else is filled in.
        perkID=perk;
        
        // IDs come in blocks. 0 to 39 are the generic HP, damage, fire-rate, move-speed and cost
        // ladders, and 40 to 67 are behaviour perks. 68 to 133 are penetration and status-effect
        // ladders, and 134 to 229 cover typed damage, regeneration, resistances and
        // vulnerabilities. 230 to 358 cover range, aim, lifespan, deployment, armor, deflector,
        // shield, conversion, projectile, area and percent-regeneration perks. Every case ends in
        // break, so no case falls into the next.
        switch(perk) {
            // IDs 0 to 4 are the Tier 1 positive versions of the five generic stats, and IDs 5 to
            // 9 repeat them in the same order with the sign flipped and positivePerk false. ID n
            // and ID n+5 therefore differ only in name, sign and flag. Tier 1 step sizes differ by
            // stat: HP and damage 0.10, fire rate 0.05, move speed 0.15, cost 0.08.
            case 0:
                perkName = "Tier 1 Hitpoint+";
                // Every entry of the generic ladders, positive or negative and at every tier, uses
                // weight 20, so within these 40 IDs the weight never separates one perk from
                // another.
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP;
                // HP perks carry the Defense tag, damage perks Damage, fire-rate perks Offense and
                // move-speed perks Mobile. The tag follows the stat and is the same for the plus
                // and minus versions.
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // HP_Scale prints with the Scale wording. PercentConversion(0.10) gives "10.00%"
                // and More_Less(0.10) gives "more", so this perk's line reads "10.00% more Max
                // HP".
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale,.10f);
                break;
            case 1:
                perkName = "Tier 1 Damage+";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                // Chain, splash and projectile perks lower this same DMG_Scale stat. An item
                // holding this perk and a chain perk therefore carries one positive and one
                // negative DMG_Scale entry. How such entries combine is decided outside this
                // class; here each one only produces its own description line.
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Scale, .10f);
                break;
            case 2:
                perkName = "Tier 1 FireRate+";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.FR;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                // 0.05 is half the HP and damage step. PercentConversion multiplies by 100 and
                // keeps two decimals, so the line reads "5.00% more Fire Rate".
                mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Scale, .05f);
                break;
            case 3:
                perkName = "Tier 1 MoveSpeed+";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.MS;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                // Move speed has the largest Tier 1 step, 0.15, printed as "15.00% more
                // MoveSpeed". Its tiers continue as 0.22, 0.30 and 0.45 in IDs 19 to 21.
                mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, .15f);
                break;
            case 4:
                // This case assigns no tags, so the perk keeps the empty array from the field
                // initializer. The same holds for every cost perk at every tier, in both
                // directions.
                perkName = "Tier 1 Cost-";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Cost;
                mods = new Modifier[1];
                // A negative ManaCost_Scale lowers cost, which is why positivePerk is true even
                // though the stored value is below zero. The description prints "8.00% less Power
                // Cost".
                mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, -.08f);
                break;
            case 5:
                // First of the Tier 1 negatives. It has the same HP class, Defense tag and 0.10
                // size as ID 0 with the sign reversed, and prints "10.00% less Max HP".
                perkName = "Tier 1 Hitpoint-";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale, -.10f);
                break;
            case 6:
                perkName = "Tier 1 Damage-";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.10f);
                break;
            case 7:
                perkName = "Tier 1 FireRate-";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.FR;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Scale, -.05f);
                break;
            case 8:
                perkName = "Tier 1 MoveSpeed-";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.MS;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, -.15f);
                break;
            case 9:
                // The mirror of ID 4. A positive ManaCost_Scale raises cost, so positivePerk is
                // false, and the text reads "8.00% more Power Cost".
                perkName = "Tier 1 Cost+";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Cost;
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, .08f);
                break;
            // IDs 10 to 24 add Tiers 2 to 4 for each positive generic stat, three IDs per stat in
            // the order HP, damage, fire rate, move speed, cost. HP and damage step 0.15, 0.20,
            // 0.30; fire rate 0.07, 0.10, 0.15; move speed 0.22, 0.30, 0.45; cost -0.12, -0.16,
            // -0.24. Tier 1 of each stat sits back in IDs 0 to 4, so tier cannot be computed from
            // the ID alone.
            case 10:
                perkName = "Tier 2 Hitpoint+";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale, .15f);
                break;
            case 11:
                perkName = "Tier 3 Hitpoint+";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale, .20f);
                break;
            case 12:
                perkName = "Tier 4 Hitpoint+";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // Tier 4 HP is three times the Tier 1 step: 0.30 prints as "30.00% more Max HP".
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale, .30f);
                break;
            case 13:
                perkName = "Tier 2 Damage+";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Scale, .15f);
                break;
            case 14:
                perkName = "Tier 3 Damage+";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Scale, .20f);
                break;
            case 15:
                perkName = "Tier 4 Damage+";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Scale, .30f);
                break;
            case 16:
                perkName = "Tier 2 FireRate+";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.FR;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                // 0.07f is not exact in binary floating point. PercentConversion multiplies by 100
                // and rounds to two decimals, so the text still reads "7.00% more Fire Rate".
                mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Scale, .07f);
                break;
            case 17:
                perkName = "Tier 3 FireRate+";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.FR;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Scale, .10f);
                break;
            case 18:
                perkName = "Tier 4 FireRate+";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.FR;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Scale, .15f);
                break;
            case 19:
                perkName = "Tier 2 MoveSpeed+";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.MS;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                // Tier 2 move speed, 0.22, prints as "22.00% more MoveSpeed". The 0.22 step recurs
                // in many later ladders as their Tier 2 value.
                mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, .22f);
                break;
            case 20:
                perkName = "Tier 3 MoveSpeed+";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.MS;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, .30f);
                break;
            case 21:
                perkName = "Tier 4 MoveSpeed+";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.MS;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, .45f);
                break;
            // Cost perks still assign no tags at the higher tiers. Each tier is a larger negative
            // scale, here -0.12, printed as "12.00% less Power Cost".
            case 22:
                perkName = "Tier 2 Cost-";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Cost;
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, -.12f);
                break;
            case 23:
                perkName = "Tier 3 Cost-";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Cost;
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, -.16f);
                break;
            case 24:
                perkName = "Tier 4 Cost-";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Cost;
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, -.24f);
                break;
            // IDs 25 to 39 mirror IDs 10 to 24 one for one: same stat order, class, tags and
            // sizes, with the sign reversed and positivePerk false. For n from 25 to 39, ID n is
            // the negative of ID n-15; for example ID 28 (-0.15 damage) mirrors ID 13.
            case 25:
                perkName = "Tier 2 Hitpoint-";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale, -.15f);
                break;
            case 26:
                perkName = "Tier 3 Hitpoint-";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale, -.20f);
                break;
            case 27:
                perkName = "Tier 4 Hitpoint-";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // -0.30 prints as "30.00% less Max HP". The sign only changes the word, never the
                // digits, because PercentConversion takes the absolute value.
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Scale, -.30f);
                break;
            case 28:
                perkName = "Tier 2 Damage-";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.15f);
                break;
            case 29:
                perkName = "Tier 3 Damage-";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.20f);
                break;
            case 30:
                perkName = "Tier 4 Damage-";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.30f);
                break;
            case 31:
                perkName = "Tier 2 FireRate-";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.FR;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Scale, -.07f);
                break;
            case 32:
                perkName = "Tier 3 FireRate-";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.FR;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Scale, -.10f);
                break;
            case 33:
                perkName = "Tier 4 FireRate-";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.FR;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.FireRate_Scale, -.15f);
                break;
            case 34:
                perkName = "Tier 2 MoveSpeed-";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.MS;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, -.22f);
                break;
            case 35:
                perkName = "Tier 3 MoveSpeed-";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.MS;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, -.30f);
                break;
            case 36:
                perkName = "Tier 4 MoveSpeed-";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.MS;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.MoveSpeed_Scale, -.45f);
                break;
            case 37:
                // Cost+ at Tier 2 stores +0.12, which raises cost, so positivePerk is false even
                // though the magnitude is positive. It prints "12.00% more Power Cost".
                perkName = "Tier 2 Cost+";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Cost;
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, .12f);
                break;
            case 38:
                perkName = "Tier 3 Cost+";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Cost;
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, .16f);
                break;
            case 39:
                perkName = "Tier 4 Cost+";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Cost;
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ManaCost_Scale, .24f);
                break;
            // IDs 40 to 67 are behaviour perks, all uniquePerk with weight 10. Apart from chain,
            // splash and Reckless, each carries one flag modifier with no number. Any amount shown
            // to the player for these perks is written into PerkDescription's fixed text. Tiers in
            // this block run from 1 (Obedient) to 6 (Ultimate Chain Attack).
            case 40:
                perkName = "Agitation";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = false;
                // Agitation and Enrage share this class and differ only in flag and positivePerk.
                // PerkDescription prints them as a 4% loss or gain of firepower on taking damage,
                // numbers that exist only in that text.
                perkClass = PerkClass.DMGMod_On_DMG_Taken;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // This Modifier is built from a Mod_Subclass_Bool with no magnitude.
                // PerkDescription reads such entries through its flag branch, and the "4%" it
                // shows is hard-coded there.
                mods[0] = new Modifier(Mod_Subclass_Bool.Agitation);
                break;
            case 41:
                perkName = "Enrage";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMGMod_On_DMG_Taken;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Enrage);
                break;
            // Attentive and Negligent (ID 43) share DMG_Taken_Mod_On_Full_HP. Attentive sits at
            // Tier 5 and its text promises 30% less damage at full HP, while Negligent is Tier 2
            // and promises double damage.
            case 42:
                perkName = "Attentive";
                rarityWeight = 10;
                perkTier = 5;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Taken_Mod_On_Full_HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Attentive);
                break;
            case 43:
                perkName = "Negligent";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.DMG_Taken_Mod_On_Full_HP;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // The flag is Negligence, and PerkDescription matches on the flag, not the perk
                // name, printing "Take double damage when on full HP".
                mods[0] = new Modifier(Mod_Subclass_Bool.Negligence);
                break;
            // Delay_Death holds only this perk. The 5 second delay appears only in the description
            // text, since the flag carries no duration.
            case 44:
                perkName = "Beyond Death";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Delay_Death;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Beyond_Death);
                break;
            // IDs 45 to 47 are chain attacks with three entries in a fixed order: the ChainAttack
            // flag, the number of extra targets, then a damage penalty. For ID 45 PerkDescription
            // prints three lines: "Attack can chain to multiple targets", "Chain Attack Strike 2
            // additional Target" and "50.00% less Damage".
            case 45:
                perkName = "Basic Chain Attack";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Chain_atk;
                tags = new GeneralTags[] { GeneralTags.Can_Chain };
                // The array is sized for exactly three entries. Adding a fourth effect to a chain
                // perk means enlarging this length, or the next assignment index would fall
                // outside the array.
                mods = new Modifier[3];
                mods[0] = new Modifier(Mod_Subclass_Bool.ChainAttack);
                // Extra targets grow 2, 4, 5 across the three chain perks while the damage penalty
                // shrinks -0.5, -0.4, -0.2. Higher tiers therefore reach more targets and keep
                // more damage per hit.
                mods[1] = new Modifier(Mod_Subclass_Value.Additional_Chain_Targets,2);
                mods[2] = new Modifier(Mod_Subclass_Value.DMG_Scale,-.5f);
                break;
            case 46:
                // Tier 5 chain: 4 extra targets with a -0.4 penalty, printed as "Chain Attack
                // Strike 4 additional Target" and "40.00% less Damage".
                perkName = "Advanced Chain Attack";
                rarityWeight = 10;
                perkTier = 5;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Chain_atk;
                tags = new GeneralTags[] { GeneralTags.Can_Chain };
                mods = new Modifier[3];
                mods[0] = new Modifier(Mod_Subclass_Bool.ChainAttack);
                mods[1] = new Modifier(Mod_Subclass_Value.Additional_Chain_Targets, 4);
                mods[2] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.4f);
                break;
            case 47:
                // Tier 6 is the highest tier any perk reaches. Ultimate chain gives 5 extra
                // targets with only a -0.2 penalty, printed as "20.00% less Damage".
                perkName = "Ultimate Chain Attack";
                rarityWeight = 10;
                perkTier = 6;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Chain_atk;
                tags = new GeneralTags[] { GeneralTags.Can_Chain };
                mods = new Modifier[3];
                mods[0] = new Modifier(Mod_Subclass_Bool.ChainAttack);
                mods[1] = new Modifier(Mod_Subclass_Value.Additional_Chain_Targets, 5);
                mods[2] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.2f);
                break;
            case 48:
                // Low_Hp_DMG_Mod holds only this positive perk. Inconsistent Structure (ID 52)
                // prints the opposite 30% low-HP change but uses Low_Hp_DMGTaken_Mod, since one
                // changes damage dealt and the other damage taken.
                perkName = "Critical Overload";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Low_Hp_DMG_Mod;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Critical_Overload);
                break;
            case 49:
                // Ethereal and Selective Phasing (ID 57) share buff_immunity. Ethereal's text
                // blocks both buffs and debuffs at Tier 3; Selective Phasing's blocks only
                // debuffs, at Tier 5.
                perkName = "Ethereal";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.buff_immunity;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Ethereal);
                break;
            case 50:
                // Excited and Feeble (ID 51) share Per_Atk_firerate and are both Tier 3, so they
                // differ only in flag and positivePerk. Their texts name no amount per shot.
                perkName = "Excited";
                rarityWeight = 10;
                perkTier =3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Per_Atk_firerate;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Excited);
                break;
            case 51:
                perkName = "Feeble";
                rarityWeight = 10;
                perkTier =3;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.Per_Atk_firerate;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Feeble);
                break;
            case 52:
                perkName = "Inconsistant Structure";
                rarityWeight = 10;
                perkTier =3;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.Low_Hp_DMGTaken_Mod;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Inconsistent_Structure);
                break;
            // Inspiring and OverValued (ID 61) share FireRateMod_Ondeath. OverValued's flag is
            // Valued, whose text reduces nearby friendly fire rate on death, whereas Inspiring's
            // increases it.
            case 53:
                perkName = "Inspiring";
                rarityWeight = 10;
                perkTier = 4;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.FireRateMod_Ondeath;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Inspiring);
                break;
            // Obedient uses the Focus_Fire flag and the Weapon_Target class that Retaliating
            // Targeting (ID 230) also uses. It is the only Tier 1 perk in the 40 to 67 block.
            case 54:
                perkName = "Obedient";
                rarityWeight = 10;
                perkTier = 1;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Weapon_Target;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Focus_Fire);
                break;
            // OverCautions and Vengeful (ID 62) share DMG_ON_NearbyDeath and Tier 2. When a nearby
            // friendly unit dies, the first lowers firepower and the second raises damage output.
            case 55:
                perkName = "OverCautions";
                rarityWeight = 10;
                perkTier =2;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.DMG_ON_NearbyDeath;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.OverCautions);
                break;
            // Reckless pairs its flag with a +0.1 Damage_Taken_Scale. PerkDescription prints the
            // control line first, then " Take 10.00% more damage" from the value entry, following
            // array order.
            case 56:
                perkName = "Reckless";
                rarityWeight = 10;
                perkTier =2;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.Unit_Behavior;
                tags = new GeneralTags[] { GeneralTags.Defense };
                // Two entries here, so the array length is 2. Both indexes below are filled, and a
                // null slot would stop the description loop when it reads the entry.
                mods = new Modifier[2];
                mods[0] = new Modifier(Mod_Subclass_Bool.Reckless);
                mods[1] = new Modifier(Mod_Subclass_Value.Damage_Taken_Scale, .1f);
                break;
            case 57:
                perkName = "Selective Phasing";
                rarityWeight = 10;
                perkTier =5;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.buff_immunity;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Selective_Phasing);
                break;
            // IDs 58 to 60 are splash attacks built like the chain perks: flag, Splash_Range,
            // damage penalty. Range rises 5, 10, 15 and the penalty falls -0.4, -0.3, -0.2. For ID
            // 58 the text is "Attack Deal splash damage", "Splash Attack Strike enemy with range
            // of 5", "40.00% less Damage".
            case 58:
                perkName = "Basic Splash";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Splash_atk;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[3];
                mods[0] = new Modifier(Mod_Subclass_Bool.SplashDMG);
                // The range is stored as a plain number and printed through Mathf.Abs with no unit
                // or percent sign, unlike the fractional scales elsewhere.
                mods[1] = new Modifier(Mod_Subclass_Value.Splash_Range, 5);
                mods[2] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.4f);
                break;
            case 59:
                perkName = "Advanced Splash";
                rarityWeight = 10;
                perkTier = 4;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Splash_atk;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[3];
                mods[0] = new Modifier(Mod_Subclass_Bool.SplashDMG);
                mods[1] = new Modifier(Mod_Subclass_Value.Splash_Range, 10);
                mods[2] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.3f);
                break;
            case 60:
                perkName = "Ultimate Splash";
                rarityWeight = 10;
                perkTier = 5;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Splash_atk;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[3];
                mods[0] = new Modifier(Mod_Subclass_Bool.SplashDMG);
                mods[1] = new Modifier(Mod_Subclass_Value.Splash_Range, 15);
                mods[2] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.2f);
                break;
            case 61:
                perkName = "OverValued";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.FireRateMod_Ondeath;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Valued);
                break;
            case 62:
                perkName = "Vengeful";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_ON_NearbyDeath;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Vengeful);
                break;
            // Charge_Attacker holds only this perk. Its text ties the charge toward an attacker to
            // the unit being idle.
            case 63:
                perkName = "Reactive Charge";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Charge_Attacker;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Reactive_Charge);
                break;
            // Dispersion Plating and Biased Plating (ID 66) share AOE_Dmg_Taken at Tier 3. Their
            // texts are exact opposites: 50% less or 50% more damage from multi-target attacks.
            case 64:
                perkName = "Dispersion Plating";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.AOE_Dmg_Taken;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Dispersion_Plating);
                break;
            // Automated Refinement and Gathering Rust (ID 67) share Idle_buff. Automated
            // Refinement's description string embeds a second newline, so its single flag yields
            // two printed lines.
            case 65:
                perkName = "Automated Refinement";
                rarityWeight = 10;
                perkTier = 4;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Idle_buff;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Automated_Refinement);
                break;
            case 66:
                perkName = "Biased Plating";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.AOE_Dmg_Taken;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Biased_Plating);
                break;
            case 67:
                perkName = "Gathing Rust";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Idle_buff;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Gathering_Rust);
                break;

            // IDs 68 to 103 are penetration ladders of six tiers each. Flat: Ballistic 68-73,
            // Energy 74-79, Rail 80-85; percent: Ballistic 86-91, Energy 92-97, Rail 98-103. Flat
            // steps are 10, 15, 20, 30, 50, 75 points and percent steps 0.15, 0.22, 0.30, 0.45,
            // 0.67, 1.0. All share the Penetration class and weight 20.
            case 68:
                perkName = "Tier 1 Ballistic Penetration";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                // Flat entries print with the Flat wording. The number comes from Mathf.Abs of the
                // stored magnitude, so this perk reads "Increase Ballistic Penetration by 10
                // points".
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Flat, 10);
                break;
            case 69:
                perkName = "Tier 2 Ballistic Penetration";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Flat, 15);
                break;
            case 70:
                perkName = "Tier 3 Ballistic Penetration";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Flat, 20);
                break;
            case 71:
                perkName = "Tier 4 Ballistic Penetration";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Flat, 30);
                break;
            case 72:
                perkName = "Tier 5 Ballistic Penetration";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Flat, 50);
                break;
            case 73:
                perkName = "Tier 6 Ballistic Penetration";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                // Tier 6 flat penetration is 75 points, 7.5 times the Tier 1 value of 10.
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Flat, 75);
                break;

            // Energy flat penetration repeats the Ballistic steps exactly. Only the modifier kind
            // and the Energy tag differ, so ID n here equals ID n-6 in size.
            case 74:
                perkName = "Tier 1 Energy Penetration";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Flat, 10);
                break;
            case 75:
                perkName = "Tier 2 Energy Penetration";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Flat, 15);
                break;
            case 76:
                perkName = "Tier 3 Energy Penetration";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Flat, 20);
                break;
            case 77:
                perkName = "Tier 4 Energy Penetration";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Flat, 30);
                break;
            case 78:
                perkName = "Tier 5 Energy Penetration";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Flat, 50);
                break;
            case 79:
                perkName = "Tier 6 Energy Penetration";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Flat, 75);
                break;


            // Rail flat penetration repeats the same 10 to 75 steps with the Rail tag and the
            // Rail_Penetration_Flat modifier.
            case 80:
                perkName = "Tier 1 Rail Penetration";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Flat, 10);
                break;
            case 81:
                perkName = "Tier 2 Rail Penetration";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Flat, 15);
                break;
            case 82:
                perkName = "Tier 3 Rail Penetration";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Flat, 20);
                break;
            case 83:
                perkName = "Tier 4 Rail Penetration";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Flat, 30);
                break;
            case 84:
                perkName = "Tier 5 Rail Penetration";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Flat, 50);
                break;
            case 85:
                perkName = "Tier 6 Rail Penetration";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Flat, 75);
                break;

            // Percent penetration uses a separate modifier kind from the flat ladder above, and
            // PerkDescription prints it with the Percent wording, so ID 86 reads "Increase
            // Ballistic Penetration by 15.00%".
            case 86:
                perkName = "Tier 1 Ballistic Penetration%";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, .15f);
                break;
            case 87:
                perkName = "Tier 2 Ballistic Penetration%";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, .22f);
                break;
            case 88:
                perkName = "Tier 3 Ballistic Penetration%";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, .30f);
                break;
            case 89:
                perkName = "Tier 4 Ballistic Penetration%";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, .45f);
                break;
            case 90:
                perkName = "Tier 5 Ballistic Penetration%";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, .67f);
                break;
            case 91:
                perkName = "Tier 6 Ballistic Penetration%";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                // 1f is the top percent step and prints as "100.00%". No code here limits how
                // several such entries add up.
                mods[0] = new Modifier(Mod_Subclass_Value.Ballistic_Penetration_Percent, 1f);
                break;

            case 92:
                perkName = "Tier 1 Energy Penetration%";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, .15f);
                break;
            case 93:
                perkName = "Tier 2 Energy Penetration%";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, .22f);
                break;
            case 94:
                perkName = "Tier 3 Energy Penetration%";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, .30f);
                break;
            case 95:
                perkName = "Tier 4 Energy Penetration%";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, .45f);
                break;
            case 96:
                perkName = "Tier 5 Energy Penetration%";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, .67f);
                break;
            case 97:
                perkName = "Tier 6 Energy Penetration%";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Energy_Penetration_Percent, 1f);
                break;


            case 98:
                perkName = "Tier 1 Rail Penetration%";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Percent, .15f);
                break;
            case 99:
                perkName = "Tier 2 Rail Penetration%";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Percent, .22f);
                break;
            case 100:
                perkName = "Tier 3 Rail Penetration%";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Percent, .30f);
                break;
            case 101:
                perkName = "Tier 4 Rail Penetration%";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Percent, .45f);
                break;
            case 102:
                perkName = "Tier 5 Rail Penetration%";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Percent, .67f);
                break;
            case 103:
                perkName = "Tier 6 Rail Penetration%";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Penetration;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Rail_Penetration_Percent, 1f);
                break;

            // IDs 104 to 121 raise each damage type's status-effect efficiency with the
            // penetration percent steps 0.15 to 1.0, all in class Status_Effect. Ballistic tags go
            // with Suppression (104-109), Energy with Immobilization (110-115) and Rail with
            // Piercing (116-121).
            case 104:
                perkName = "Tier 1 suppression Efficiency";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                // Prints "Increase Suppression Efficiency by 15.00%". The verb comes from
                // Increase_Decrease, so only a negative value would change it.
                mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, .15f);
                break;
            case 105:
                perkName = "Tier 2 suppression Efficiency";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, .22f);
                break;
            case 106:
                perkName = "Tier 3 suppression Efficiency";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, .30f);
                break;
            case 107:
                perkName = "Tier 4 suppression Efficiency";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, .45f);
                break;
            case 108:
                perkName = "Tier 5 suppression Efficiency";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, .67f);
                break;
            case 109:
                perkName = "Tier 6 suppression Efficiency";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Suppression_Efficiency_Percent, 1f);
                break;


            // Immobilization efficiency is the Energy-tagged member of the status ladders, with
            // the same six steps, so ID 110 prints "Increase Immobilization Efficiency by 15.00%".
            case 110:
                perkName = "Tier 1 Immobilization Efficiency";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, .15f);
                break;
            case 111:
                perkName = "Tier 2 Immobilization Efficiency";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, .22f);
                break;
            case 112:
                perkName = "Tier 3 Immobilization Efficiency";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, .30f);
                break;
            case 113:
                perkName = "Tier 4 Immobilization Efficiency";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, .45f);
                break;
            case 114:
                perkName = "Tier 5 Immobilization Efficiency";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, .67f);
                break;
            case 115:
                perkName = "Tier 6 Immobilization Efficiency";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Efficiency__Percent, 1f);
                break;

            // Piercing efficiency is the Rail-tagged member, again 0.15 to 1.0, printed as
            // "Increase Piercing Efficiency by 15.00%" at Tier 1.
            case 116:
                perkName = "Tier 1 Piercing Efficiency";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Efficiency_Percent, .15f);
                break;
            case 117:
                perkName = "Tier 2 Piercing Efficiency";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Efficiency_Percent, .22f);
                break;
            case 118:
                perkName = "Tier 3 Piercing Efficiency";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Efficiency_Percent, .30f);
                break;
            case 119:
                perkName = "Tier 4 Piercing Efficiency";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Efficiency_Percent, .45f);
                break;
            case 120:
                perkName = "Tier 5 Piercing Efficiency";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Efficiency_Percent, .67f);
                break;
            case 121:
                perkName = "Tier 6 Piercing Efficiency";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Efficiency_Percent, 1f);
                break;

            // IDs 122 to 127 raise generic status-effect efficiency, and IDs 128 to 133 lower it
            // by the same amounts. The steps are 0.12, 0.18, 0.24, 0.36, 0.54, 0.81, each 1.5
            // times the previous except the 0.18 to 0.24 step.
            case 122:
                perkName = "Tier 1 Increased Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                // Prints "Increase Status effect Efficiency by 12.00%".
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, .12f);
                break;
            case 123:
                perkName = "Tier 2 Increased Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, .18f);
                break;
            case 124:
                perkName = "Tier 3 Increased Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, .24f);
                break;
            case 125:
                perkName = "Tier 4 Increased Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, .36f);
                break;
            case 126:
                perkName = "Tier 5 Increased Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, .54f);
                break;
            case 127:
                perkName = "Tier 6 Increased Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, .81f);
                break;

            // The reduced perks reuse the same modifier with negative values, so Increase_Decrease
            // switches the verb: -0.12 prints "Reduce Status effect Efficiency by 12.00%". ID n
            // here is the negative of ID n-6.
            case 128:
                perkName = "Tier 1 Reduced Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, -.12f);
                break;
            case 129:
                perkName = "Tier 2 Reduced Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, -.18f);
                break;
            case 130:
                perkName = "Tier 3 Reduced Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, -.24f);
                break;
            case 131:
                perkName = "Tier 4 Reduced Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, -.36f);
                break;
            case 132:
                perkName = "Tier 5 Reduced Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, -.54f);
                break;
            case 133:
                perkName = "Tier 6 Reduced Status Effect Efficiency";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Status_Effect;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DMG_Effect_Efficiency_Percent, -.81f);
                break;

            // IDs 134 to 151 raise one damage type each (Ballistic 134-139, Energy 140-145, Rail
            // 146-151) by the 0.12 to 0.81 ladder. They use the Percent modifiers and the same DMG
            // class as the generic damage scale perks.
            case 134:
                perkName = "Tier 1 Ballistic Damage";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                // Typed damage uses the Percent wording, "Increase Ballistic Damage by 12.00%",
                // whereas generic DMG_Scale reads "10.00% more Damage". The two are separate
                // modifier kinds with separate description cases.
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, .12f);
                break;
            case 135:
                perkName = "Tier 2 Ballistic Damage";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, .18f);
                break;
            case 136:
                perkName = "Tier 3 Ballistic Damage";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, .24f);
                break;
            case 137:
                perkName = "Tier 4 Ballistic Damage";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, .36f);
                break;
            case 138:
                perkName = "Tier 5 Ballistic Damage";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, .54f);
                break;
            case 139:
                perkName = "Tier 6 Ballistic Damage";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Percent, .81f);
                break;

            case 140:
                perkName = "Tier 1 Energy Damage";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, .12f);
                break;
            case 141:
                perkName = "Tier 2 Energy Damage";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, .18f);
                break;
            case 142:
                perkName = "Tier 3 Energy Damage";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, .24f);
                break;
            case 143:
                perkName = "Tier 4 Energy Damage";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, .36f);
                break;
            case 144:
                perkName = "Tier 5 Energy Damage";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, .54f);
                break;
            case 145:
                perkName = "Tier 6 Energy Damage";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Percent, .81f);
                break;

            case 146:
                perkName = "Tier 1 Rail Damage";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, .12f);
                break;
            case 147:
                perkName = "Tier 2 Rail Damage";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, .18f);
                break;
            case 148:
                perkName = "Tier 3 Rail Damage";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, .24f);
                break;
            case 149:
                perkName = "Tier 4 Rail Damage";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, .36f);
                break;
            case 150:
                perkName = "Tier 5 Rail Damage";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, .54f);
                break;
            case 151:
                perkName = "Tier 6 Rail Damage";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.DMG;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Percent, .81f);
                break;

            // IDs 152 to 157 scale HP regeneration by 0.10, 0.15, 0.20, 0.30, 0.45, 0.67.
            // HP_Recov_PercentScale prints as "Increase HP regeneration by 10.00%", a change to
            // regeneration rather than a rate of its own.
            case 152:
                perkName = "Tier 1 HP Regeneration boost";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_PercentScale, .10f);
                break;
            case 153:
                perkName = "Tier 2 HP Regeneration boost";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_PercentScale,.15f);
                break;
            case 154:
                perkName = "Tier 3 HP Regeneration boost";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_PercentScale, .20f);
                break;
            case 155:
                perkName = "Tier 4 HP Regeneration boost";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_PercentScale, .30f);
                break;
            case 156:
                perkName = "Tier 5 HP Regeneration boost";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_PercentScale, .45f);
                break;
            case 157:
                perkName = "Tier 6 HP Regeneration boost";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_PercentScale, .67f);
                break;

            // IDs 158 to 175 add flat resistance: Ballistic 158-163, Energy 164-169, Rail 170-175.
            // Each steps 10, 15, 20, 30, 45, 67 points, with one class per damage type and the
            // Defense tag. This flat ladder stops at 67, below penetration's 75.
            case 158:
                perkName = "Tier 1 Ballistic Resistance";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // Prints "Increase Ballistic Resistence by 10 points", the number taken from
                // Mathf.Abs of the magnitude.
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat,10);
                break;
            case 159:
                perkName = "Tier 2 Ballistic Resistance";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 15);
                break;
            case 160:
                perkName = "Tier 3 Ballistic Resistance";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 20);
                break;
            case 161:
                perkName = "Tier 4 Ballistic Resistance";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 30);
                break;
            case 162:
                perkName = "Tier 5 Ballistic Resistance";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 45);
                break;
            case 163:
                perkName = "Tier 6 Ballistic Resistance";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, 67);
                break;
            case 164:
                perkName = "Tier 1 Energy Resistance";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 10);
                break;
            case 165:
                perkName = "Tier 2 Energy Resistance";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 15);
                break;
            case 166:
                perkName = "Tier 3 Energy Resistance";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 20);
                break;
            case 167:
                perkName = "Tier 4 Energy Resistance";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 30);
                break;
            case 168:
                perkName = "Tier 5 Energy Resistance";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 45);
                break;
            case 169:
                perkName = "Tier 6 Energy Resistance";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, 67);
                break;

            case 170:
                perkName = "Tier 1 Rail Resistance";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 10);
                break;
            case 171:
                perkName = "Tier 2 Rail Resistance";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 15);
                break;
            case 172:
                perkName = "Tier 3 Rail Resistance";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 20);
                break;
            case 173:
                perkName = "Tier 4 Rail Resistance";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 30);
                break;
            case 174:
                perkName = "Tier 5 Rail Resistance";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 45);
                break;
            case 175:
                perkName = "Tier 6 Rail Resistance";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, 67);
                break;

            // IDs 176 to 193 add percent resistance to the three status effects: Suppression
            // 176-181, Immobilization 182-187, Piercing 188-193. The steps are 0.15, 0.22, 0.30,
            // 0.50, 0.75, 1.0; from Tier 4 up they run above the penetration percent steps of
            // 0.45, 0.67, 1.0.
            case 176:
                perkName = "Tier 1 Suppression Resistance";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // Prints "Increase suppression Resistence by 15.00%". The case in PerkDescription
                // must match this exact modifier member for any line to appear.
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, .15f);
                break;
            case 177:
                perkName = "Tier 2 Suppression Resistance";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, .22f);
                break;
            case 178:
                perkName = "Tier 3 Suppression Resistance";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, .30f);
                break;
            case 179:
                perkName = "Tier 4 Suppression Resistance";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, .50f);
                break;
            case 180:
                perkName = "Tier 5 Suppression Resistance";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, .75f);
                break;
            case 181:
                perkName = "Tier 6 Suppression Resistance";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // The top step, 1f, prints as "100.00%". Nothing in this class caps the combined
                // value when an item holds several such perks.
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, 1f);
                break;


            case 182:
                perkName = "Tier 1 Immobilization Resistance";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, .15f);
                break;
            case 183:
                perkName = "Tier 2 Immobilization Resistance";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, .22f);
                break;
            case 184:
                perkName = "Tier 3 Immobilization Resistance";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, .30f);
                break;
            case 185:
                perkName = "Tier 4 Immobilization Resistance";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, .50f);
                break;
            case 186:
                perkName = "Tier 5 Immobilization Resistance";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, .75f);
                break;
            case 187:
                perkName = "Tier 6 Immobilization Resistance";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, 1f);
                break;

            case 188:
                perkName = "Tier 1 Piercing Resistance";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, .15f);
                break;
            case 189:
                perkName = "Tier 2 Piercing Resistance";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, .22f);
                break;
            case 190:
                perkName = "Tier 3 Piercing Resistance";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, .30f);
                break;
            case 191:
                perkName = "Tier 4 Piercing Resistance";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, .50f);
                break;
            case 192:
                perkName = "Tier 5 Piercing Resistance";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense};
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, .75f);
                break;
            case 193:
                perkName = "Tier 6 Piercing Resistance";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, 1f);
                break;

            // IDs 194 to 211 mirror IDs 176 to 193: same modifier, class, tag and steps with
            // negative magnitudes and positivePerk false. ID n is the negative of ID n-18.
            case 194:
                perkName = "Tier 1 Suppression vulnerability";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // -0.15 prints "Reduce suppression Resistence by 15.00%". The verb comes from the
                // sign and the digits from the absolute value, so the minus never shows twice.
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, -.15f);
                break;
            case 195:
                perkName = "Tier 2 Suppression vulnerability";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, -.22f);
                break;
            case 196:
                perkName = "Tier 3 Suppression vulnerability";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, -.30f);
                break;
            case 197:
                perkName = "Tier 4 Suppression vulnerability";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, -.50f);
                break;
            case 198:
                perkName = "Tier 5 Suppression vulnerability";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, -.75f);
                break;
            case 199:
                perkName = "Tier 6 Suppression vulnerability";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Suppression_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Supression_Resist_Percent, -1f);
                break;


            case 200:
                perkName = "Tier 1 Immobilization vulnerability";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, -.15f);
                break;
            case 201:
                perkName = "Tier 2 Immobilization vulnerability";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, -.22f);
                break;
            case 202:
                perkName = "Tier 3 Immobilization vulnerability";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, -.30f);
                break;
            case 203:
                perkName = "Tier 4 Immobilization vulnerability";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, -.50f);
                break;
            case 204:
                perkName = "Tier 5 Immobilization vulnerability";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, -.75f);
                break;
            case 205:
                perkName = "Tier 6 Immobilization vulnerability";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Immob_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Immobilization_Resist_Percent, -1f);
                break;

            case 206:
                perkName = "Tier 1 Piercing vulnerability";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, -.15f);
                break;
            case 207:
                perkName = "Tier 2 Piercing vulnerability";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, -.22f);
                break;
            case 208:
                perkName = "Tier 3 Piercing vulnerability";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, -.30f);
                break;
            case 209:
                perkName = "Tier 4 Piercing vulnerability";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, -.50f);
                break;
            case 210:
                perkName = "Tier 5 Piercing vulnerability";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, -.75f);
                break;
            case 211:
                perkName = "Tier 6 Piercing vulnerability";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Pierce_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Piercing_Resist_Percent, -1f);
                break;

            // IDs 212 to 229 mirror the flat resistances 158 to 175 with negative points in the
            // same classes, so ID n is the negative of ID n-54.
            case 212:
                perkName = "Tier 1 Ballistic vulnerability";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                // Prints "Reduce Ballistic Resistence by 10 points". Mathf.Abs drops the minus
                // sign, so the verb alone carries the direction.
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, -10);
                break;
            case 213:
                perkName = "Tier 2 Ballistic vulnerability";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, -15);
                break;
            case 214:
                perkName = "Tier 3 Ballistic vulnerability";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, -20);
                break;
            case 215:
                perkName = "Tier 4 Ballistic vulnerability";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, -30);
                break;
            case 216:
                perkName = "Tier 5 Ballistic vulnerability";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, -45);
                break;
            case 217:
                perkName = "Tier 6 Ballistic vulnerability";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Ballistic_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat, -67);
                break;
            case 218:
                perkName = "Tier 1 Energy vulnerability";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, -10);
                break;
            case 219:
                perkName = "Tier 2 Energy vulnerability";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, -15);
                break;
            case 220:
                perkName = "Tier 3 Energy vulnerability";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, -20);
                break;
            case 221:
                perkName = "Tier 4 Energy vulnerability";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, -30);
                break;
            case 222:
                perkName = "Tier 5 Energy vulnerability";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, -45);
                break;
            case 223:
                perkName = "Tier 6 Energy vulnerability";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Energy_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat, -67);
                break;

            case 224:
                perkName = "Tier 1 Rail vulnerability";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, -10);
                break;
            case 225:
                perkName = "Tier 2 Rail vulnerability";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, -15);
                break;
            case 226:
                perkName = "Tier 3 Rail vulnerability";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat, -20);
                break;
            case 227:
                perkName = "Tier 4 Rail vulnerability";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat,-30);
                break;
            case 228:
                perkName = "Tier 5 Rail vulnerability";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat,-45);
                break;
            case 229:
                perkName = "Tier 6 Rail vulnerability";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Rail_Resist;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.RailDMG_Resist_Rating_Flat,-67);
                break;
            // Retaliating Targeting carries two tags, Offense and Deployment, and shares
            // Weapon_Target with Obedient (ID 54). Its text says it retaliates against attackers
            // regardless of weapon range.
            case 230:
                perkName = "Retaliating Targeting";
                rarityWeight = 10;
                perkTier =1;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Weapon_Target;
                // A two-element tag array; any code that matches tags has to look at every element
                // rather than only the first.
                tags = new GeneralTags[] { GeneralTags.Offense,GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Retailiztion_Targeting);
                break;

            // IDs 231 to 236 extend weapon range by 0.10, 0.15, 0.20, 0.30, 0.45, 0.67 with the
            // Percent wording, "Increase Weapon Range by 10.00%". IDs 245 to 250 hold the negative
            // versions in the same class.
            case 231:
                perkName = "Tier 1 Weapon Range";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent,.10f);
                break;
            case 232:
                perkName = "Tier 2 Weapon Range";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, .15f);
                break;
            case 233:
                perkName = "Tier 3 Weapon Range";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, .20f);
                break;
            case 234:
                perkName = "Tier 4 Weapon Range";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, .30f);
                break;
            case 235:
                perkName = "Tier 5 Weapon Range";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, .45f);
                break;
            case 236:
                perkName = "Tier 6 Weapon Range";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, .67f);
                break;

            // Aim speed has only four tiers, IDs 237 to 240, stepping 0.25, 0.35, 0.55, 0.80. Each
            // carries both the Offense and Can_Aim tags.
            case 237:
                perkName = "Tier 1 Aim Speed";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Aim_Speed;
                tags = new GeneralTags[] { GeneralTags.Offense,GeneralTags.Can_Aim};
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Aim_Percent, .25f);
                break;
            case 238:
                perkName = "Tier 2 Aim Speed";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Aim_Speed;
                tags = new GeneralTags[] { GeneralTags.Offense, GeneralTags.Can_Aim };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Aim_Percent, .35f);
                break;
            case 239:
                perkName = "Tier 3 Aim Speed";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Aim_Speed;
                tags = new GeneralTags[] { GeneralTags.Offense, GeneralTags.Can_Aim };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Aim_Percent, .55f);
                break;
            case 240:
                perkName = "Tier 4 Aim Speed";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Aim_Speed;
                tags = new GeneralTags[] { GeneralTags.Offense, GeneralTags.Can_Aim };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Aim_Percent, .80f);
                break;

            // Slow Aim (IDs 241 to 244) mirrors aim speed with negative values and positivePerk
            // false, and unlike its positive counterpart it is marked uniquePerk. -0.25 prints
            // "Reduce Aim Speed by 25.00%".
            case 241:
                perkName = "Tier 1 Slow Aim";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = true;
                positivePerk =false;
                perkClass = PerkClass.Aim_Speed;
                tags = new GeneralTags[] { GeneralTags.Offense, GeneralTags.Can_Aim };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Aim_Percent, -.25f);
                break;
            case 242:
                perkName = "Tier 2 Slow Aim";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.Aim_Speed;
                tags = new GeneralTags[] { GeneralTags.Offense, GeneralTags.Can_Aim };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Aim_Percent, -.35f);
                break;
            case 243:
                perkName = "Tier 3 Slow Aim";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.Aim_Speed;
                tags = new GeneralTags[] { GeneralTags.Offense, GeneralTags.Can_Aim };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Aim_Percent, -.55f);
                break;
            case 244:
                perkName = "Tier 4 Slow Aim";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.Aim_Speed;
                tags = new GeneralTags[] { GeneralTags.Offense, GeneralTags.Can_Aim };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Aim_Percent, -.8f);
                break;

            // Targeting Inefficiency (IDs 245 to 250) is the negative of the weapon range ladder,
            // ID n being the negative of ID n-14. It shares the Weapon_range class and Offense
            // tag.
            case 245:
                perkName = "Tier 1 Targeting Inefficiency";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, -.1f);
                break;
            case 246:
                perkName = "Tier 2 Targeting Inefficiency";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, -.15f);
                break;
            case 247:
                perkName = "Tier 3 Targeting Inefficiency";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, -.20f);
                break;
            case 248:
                perkName = "Tier 4 Targeting Inefficiency";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, -.30f);
                break;
            case 249:
                perkName = "Tier 5 Targeting Inefficiency";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, -.45f);
                break;
            case 250:
                perkName = "Tier 6 Targeting Inefficiency";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Weapon_range;
                tags = new GeneralTags[] { GeneralTags.Offense };
                mods = new Modifier[1];
                // -0.67 prints "Reduce Weapon Range by 67.00%".
                mods[0] = new Modifier(Mod_Subclass_Value.WeaponRange_Percent, -.67f);
                break;

            // IDs 251 to 256 extend unit lifespan by 0.15, 0.22, 0.30, 0.5, 0.75, 1.0, all in
            // class Lifespan with the Deployment tag. Tier 6 prints "Increase LifeSpan by
            // 100.00%".
            case 251:
                perkName = "Tier 1 Improved Lifespan";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, .15f);
                break;
            case 252:
                perkName = "Tier 2 Improved Lifespan";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, .22f);
                break;
            case 253:
                perkName = "Tier 3 Improved Lifespan";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, .30f);
                break;
            case 254:
                perkName = "Tier 4 Improved Lifespan";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, .5f);
                break;
            case 255:
                perkName = "Tier 5 Improved Lifespan";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, .75f);
                break;
            case 256:
                perkName = "Tier 6 Improved Lifespan";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, 1f);
                break;

            // Rapid Expiry (IDs 257 to 261) is the negative lifespan ladder but stops at Tier 5
            // with -0.75, so there is no Tier 6 entry and the next ID starts a new family. -0.15
            // prints "Reduce LifeSpan by 15.00%".
            case 257:
                perkName = "Tier 1 Rapid Expiry";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, -.15f);
                break;
            case 258:
                perkName = "Tier 2 Rapid Expiry";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, -.22f);
                break;
            case 259:
                perkName = "Tier 3 Rapid Expiry";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, -.30f);
                break;
            case 260:
                perkName = "Tier 4 Rapid Expiry";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, -.5f);
                break;
            case 261:
                perkName = "Tier 5 Rapid Expiry";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Lifespan;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Percent, -.75f);
                break;

            // Fast Drop (IDs 262 to 265) stores negative deploy delays from -0.25 to -0.75 and is
            // positive, because a shorter delay is a benefit. Delayed Drop (IDs 266 to 269) stores
            // the same sizes as positive values and is negative. Fast Drop is uniquePerk and
            // delayed Drop is not, although both use weight 20.
            case 262:
                perkName = "Tier 1 Fast Drop";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Deploy_Delay;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Percent, -.25f);
                break;
            case 263:
                perkName = "Tier 2 Fast Drop";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Deploy_Delay;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Percent, -.35f);
                break;
            case 264:
                perkName = "Tier 3 Fast Drop";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Deploy_Delay;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Percent, -.5f);
                break;
            case 265:
                perkName = "Tier 4 Fast Drop";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Deploy_Delay;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Percent, -.75f);
                break;

            case 266:
                perkName = "Tier 1 delayed Drop";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Deploy_Delay;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Percent,.25f);
                break;
            case 267:
                perkName = "Tier 2 delayed Drop";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Deploy_Delay;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Percent,.35f);
                break;
            case 268:
                perkName = "Tier 3 delayed Drop";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Deploy_Delay;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Percent, .5f);
                break;
            case 269:
                perkName = "Tier 4 delayed Drop";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Deploy_Delay;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Percent, .75f);
                break;

            // Armor has three ladders in class Armor: flat Armor Rating 270-275 (10 to 67 points),
            // Armor Enhancement 276-281 as a scale (0.1 to 0.67) and Armor Insufficiency 282-287
            // with negative points. Scale entries print as "10.00% more Armor" and flat ones as
            // "Increase Armor by 10 points".
            case 270:
                perkName = "Tier 1 Armor Rating";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 10);
                break;
            case 271:
                perkName = "Tier 2 Armor Rating";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat,15);
                break;
            case 272:
                perkName = "Tier 3 Armor Rating";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 20);
                break;
            case 273:
                perkName = "Tier 4 Armor Rating";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 30);
                break;
            case 274:
                perkName = "Tier 5 Armor Rating";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 45);
                break;
            case 275:
                perkName = "Tier 6 Armor Rating";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, 67);
                break;

            // Armor Enhancement switches from Armor_Flat to Armor_Scale, so the same step numbers
            // become fractions: 0.45 at Tier 5 prints "45.00% more Armor".
            case 276:
                perkName = "Tier 1 Armor Enhancement";
                rarityWeight = 20;
                perkTier=1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Scale, .1f);
                break;
            case 277:
                perkName = "Tier 2 Armor Enhancement";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Scale, .15f);
                break;
            case 278:
                perkName = "Tier 3 Armor Enhancement";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Scale, .20f);
                break;
            case 279:
                perkName = "Tier 4 Armor Enhancement";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Scale, .30f);
                break;
            case 280:
                perkName = "Tier 5 Armor Enhancement";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };

                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Scale, .45f);
                break;
            case 281:
                perkName = "Tier 6 Armor Enhancement";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Scale, .67f);
                break;

            // Insufficiency mirrors Armor Rating with negative points, ID n against ID n-12. Tier
            // 1 prints "Reduce Armor by 10 points".
            case 282:
                perkName = "Tier 1 Armor Insufficiency";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, -10);
                break;
            case 283:
                perkName = "Tier 2 Armor Insufficiency";
                rarityWeight = 20;
                perkTier =2;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, -15);
                break;
            case 284:
                perkName = "Tier 3 Armor Insufficiency";
                rarityWeight = 20;
                perkTier =3;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, -20);
                break;
            case 285:
                perkName = "Tier 4 Armor Insufficiency";
                rarityWeight = 20;
                perkTier =4;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat,-30);
                break;
            case 286:
                perkName = "Tier 5 Armor Insufficiency";
                rarityWeight = 20;
                perkTier =5;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, -45);
                break;
            case 287:
                perkName = "Tier 6 Armor Insufficiency";
                rarityWeight = 20;
                perkTier =6;
                uniquePerk = false;
                positivePerk = false;
                perkClass = PerkClass.Armor;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.Armor_Flat, -67);
                break;

            // Deflector follows the armor pattern in class Deflector: flat rating 288-293 and
            // scale enhancement 294-299, both on the 10/15/20/30/45/67 steps (the scale as
            // fractions). There is no negative deflector ladder.
            case 288:
                perkName = "Tier 1 Deflector Rating";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 10);
                break;
            case 289:
                perkName = "Tier 2 Deflector Rating";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat,15);
                break;
            case 290:
                perkName = "Tier 3 Deflector Rating";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 20);
                break;
            case 291:
                perkName = "Tier 4 Deflector Rating";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 30);
                break;
            case 292:
                perkName = "Tier 5 Deflector Rating";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 45);
                break;
            case 293:
                perkName = "Tier 6 Deflector Rating";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 67);
                break;

            // Scale entries print with the number first, so ID 294 reads "10.00% more Deflector
            // Rating".
            case 294:
                perkName = "Tier 1 Deflector Enhancement";
                rarityWeight = 20;
                perkTier=1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Scale, .1f);
                break;
            case 295:
                perkName = "Tier 2 Deflector Enhancement";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Scale, .15f);
                break;
            case 296:
                perkName = "Tier 3 Deflector Enhancement";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Scale, .20f);
                break;
            case 297:
                perkName = "Tier 4 Deflector Enhancement";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Scale, .30f);
                break;
            case 298:
                perkName = "Tier 5 Deflector Enhancement";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Scale, .45f);
                break;
            case 299:
                perkName = "Tier 6 Deflector Enhancement";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.Deflector;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.DeflectorRating_Scale, .67f);
                break;

            // Shield enhancement (IDs 300 to 305) scales ES by 0.15, 0.22, 0.30, 0.45, 0.67, 1.0
            // and prints as "15.00% more Max Shield". The negative reduced Shielding ladder sits
            // at IDs 321 to 326.
            case 300:
                perkName = "Tier 1 Shielding Enhancement";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, .15f);
                break;
            case 301:
                perkName = "Tier 2 Shielding Enhancement";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, .22f);
                break;
            case 302:
                perkName = "Tier 3 Shielding Enhancement";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, .30f);
                break;
            case 303:
                perkName = "Tier 4 Shielding Enhancement";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, .45f);
                break;
            case 304:
                perkName = "Tier 5 Shielding Enhancement";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, .67f);
                break;
            case 305:
                perkName = "Tier 6 Shielding Enhancement";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, 1f);
                break;


            // Follow is a unique behaviour perk with weight 20 and both Mobile and Deployment
            // tags. Its Unit_Behavior class is shared with Reckless (ID 56), whose text says the
            // opposite about control.
            case 306:
                perkName = "Follow";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Unit_Behavior;
                tags = new GeneralTags[] { GeneralTags.Mobile,GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Follow);
                break;
            // Reactive and Conservative Mobilization (IDs 307 and 308) share MoveSPeed_OnDMG at
            // Tier 1. Taking damage raises move speed for the first and lowers it for the second.
            case 307:
                perkName = "Reactive Mobilization";
                rarityWeight = 10;
                perkTier =1;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.MoveSPeed_OnDMG;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Reactive_Move);
                break;
            case 308:
                perkName = "Conservative Mobilization";
                rarityWeight = 10;
                perkTier =1;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.MoveSPeed_OnDMG;
                tags = new GeneralTags[] { GeneralTags.Mobile };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Slow_by_dmg);
                break;
            // IDs 309 to 314 each convert half of one damage type into another, covering all six
            // ordered pairs of Ballistic, Energy and Rail, with the tag naming the source type.
            // The "half" exists only in PerkDescription's text, since the flag carries no amount.
            case 309:
                perkName = "Impact Conversion";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Ballistic_to_Energy_Conversion);
                break;
            case 310:
                perkName = "Kinetic Conversion";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Energy_to_Ballistic_Conversion);
                break;
            case 311:
                perkName = "Magnetic Conversion";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Ballistic };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Ballistic_to_Rail_Conversion);
                break;
            case 312:
                perkName = "Pulse Conversion";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Rail_to_Ballistic_Conversion);
                break;
            case 313:
                perkName = "Electrical Conversion";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Rail };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Rail_to_Energy_Conversion);
                break;
            case 314:
                perkName = "Electron Conversion";
                rarityWeight = 10;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Energy };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Energy_to_Rail_Conversion);
                break;
            // IDs 315 to 317 convert half of all damage into one type. They sit one tier above the
            // pairwise conversions and are tagged Damage rather than a damage type.
            case 315:
                perkName = "Rail Cencentration";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Convert_to_Rail);
                break;
            case 316:
                perkName = "Energy Cencentration";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Convert_to_Energy);
                break;
            case 317:
                perkName = "Ballistic Cencentration";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.DMG_Conversion;
                tags = new GeneralTags[] { GeneralTags.Damage };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Convert_to_Ballistic);
                break;
            // IDs 318 to 320 pair an Additional_Projectiles count (1, 2, 3) with a damage penalty
            // (-0.5, -0.6, -0.65). The number in each name is twice the stored count.
            case 318:
                perkName = "2 Additional Projectiles";
                rarityWeight = 10;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Additional_Projectiles;
                tags = new GeneralTags[] { GeneralTags.Projectile };
                mods = new Modifier[2];
                mods[0] = new Modifier(Mod_Subclass_Value.Additional_Projectiles,1);
                // The penalty goes through DMG_Scale like the chain and splash penalties, printing
                // "50.00% less Damage".
                mods[1] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.5f);
                break;
            case 319:
                perkName = "4 Additional Projectiles";
                rarityWeight = 10;
                perkTier = 5;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Additional_Projectiles;
                tags = new GeneralTags[] { GeneralTags.Projectile };
                mods = new Modifier[2];
                mods[0] = new Modifier(Mod_Subclass_Value.Additional_Projectiles, 2);
                mods[1] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.6f);
                break;
            case 320:
                perkName = "6 Additional Projectiles";
                rarityWeight = 10;
                perkTier = 6;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Additional_Projectiles;
                tags = new GeneralTags[] { GeneralTags.Projectile };
                mods = new Modifier[2];
                mods[0] = new Modifier(Mod_Subclass_Value.Additional_Projectiles, 3);
                mods[1] = new Modifier(Mod_Subclass_Value.DMG_Scale, -.65f);
                break;
            // Reduced Shielding covers Tiers 2 to 6 in IDs 321 to 325 (-0.22 to -1) and Tier 1 at
            // ID 326, so tier order does not follow ID order here. -1 prints "100.00% less Max
            // Shield".
            case 321:
                perkName = "Tier 2 reduced Shielding";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, -.22f);
                break;
            case 322:
                perkName = "Tier 3 reduced Shielding";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, -.30f);
                break;
            case 323:
                perkName = "Tier 4 reduced Shielding";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, -.45f);
                break;
            case 324:
                perkName = "Tier 5 reduced Shielding";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, -.67f);
                break;
            case 325:
                perkName = "Tier 6 reduced Shielding";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, -1f);
                break;
            // Tier 1 of reduced Shielding, -0.15, is the exact negative of ID 300 and is placed
            // after the other tiers of its family.
            case 326:
                perkName = "Tier 1 reduced Shielding";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.ES;
                tags = new GeneralTags[] { GeneralTags.Defense };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.ES_Scale, -.15f);
                break;

            // Area perks scale AOE_Percent by 0.10 to 0.67 in IDs 327 to 332, all with the AoE tag
            // and class AOE, on the same steps as weapon range.
            case 327:
                perkName = "Tier 1 AOE";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, .10f);
                break;
            case 328:
                perkName = "Tier 2 AOE";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, .15f);
                break;
            case 329:
                perkName = "Tier 3 AOE";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, .20f);
                break;
            case 330:
                perkName = "Tier 4 AOE";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, .30f);
                break;
            case 331:
                perkName = "Tier 5 AOE";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, .45f);
                break;
            case 332:
                perkName = "Tier 6 AOE";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, .67f);
                break;


            // Reduced AOE: ID n is the negative of ID n-6. All six are uniquePerk with
            // positivePerk false, unlike the positive area ladder.
            case 333:
                perkName = "Tier 1 Reduced AOE";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, -.1f);
                break;
            case 334:
                perkName = "Tier 2 Reduced AOE";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, -.15f);
                break;
            case 335:
                perkName = "Tier 3 Reduced AOE";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, -.20f);
                break;
            case 336:
                perkName = "Tier 4 Reduced AOE";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, -.3f);
                break;
            case 337:
                perkName = "Tier 5 Reduced AOE";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, -.45f);
                break;
            case 338:
                perkName = "Tier 6 Reduced AOE";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.AOE;
                tags = new GeneralTags[] { GeneralTags.AoE };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.AOE_Percent, -.67f);
                break;

            // IDs 339 to 344 regenerate a fraction of max HP per second: 0.003, 0.0045, 0.006,
            // 0.009, 0.014, 0.02. Their tags are a one-element array holding the enum's default
            // value, unlike the Deployment-tagged run at IDs 346 to 351, which reuses these names
            // with larger values.
            case 339:
                perkName = "Tier 1 HP% Regeneration";
                rarityWeight = 20;
                perkTier =1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[1];
                mods = new Modifier[1];
                // PercentConversion(0.003) multiplies to 0.3 and prints "0.30%", so the line reads
                // "Regenerate 0.30% Max HP per second". The two fixed decimals are what keep the
                // 0.0045 tier visible as "0.45%".
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .003f);
                break;
            case 340:
                perkName = "Tier 2 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[1];
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .0045f);
                break;
            case 341:
                perkName = "Tier 3 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[1];
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .006f);
                break;
            case 342:
                perkName = "Tier 4 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[1];
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .009f);
                break;
            case 343:
                perkName = "Tier 5 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[1];
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .014f);
                break;
            case 344:
                perkName = "Tier 6 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[1];
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .02f);
                break;

          // Automatic aiming is the only Auto_Aim perk and the only one tagged Manuel_Control. Its
          // text says the weapon fires automatically and manual control is disabled.
          case 345:
                perkName = "Automatic aiming";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Auto_Aim;
                tags = new GeneralTags[] { GeneralTags.Manuel_Control };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Automatic_Weapon);
                break;
            // The second HP% Regeneration run, IDs 346 to 351: 0.01, 0.015, 0.02, 0.03, 0.05,
            // 0.08, tagged Deployment. ID 346 prints "Regenerate 1.00% Max HP per second".
            case 346:
                perkName = "Tier 1 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] {GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .01f);
                break;
            case 347:
                perkName = "Tier 2 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[]{GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .015f);
                break;
            case 348:
                perkName = "Tier 3 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[]{GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .02f);
                break;
            case 349:
                perkName = "Tier 4 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .03f);
                break;
            case 350:
                perkName = "Tier 5 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .05f);
                break;
            case 351:
                perkName = "Tier 6 HP% Regeneration";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = false;
                positivePerk = true;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, .08f);
                break;

            // HP% Degeneration (IDs 352 to 357) is the negative of IDs 346 to 351, with uniquePerk
            // true and positivePerk false. Regen_Degen turns -0.01 into "Degenerate 1.00% Max HP
            // per second".
            case 352:
                perkName = "Tier 1 HP% Degeneration";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, -.01f);
                break;
            case 353:
                perkName = "Tier 2 HP% Degeneration";
                rarityWeight = 20;
                perkTier = 2;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent,-.015f);
                break;
            case 354:
                perkName = "Tier 3 HP% Degeneration";
                rarityWeight = 20;
                perkTier = 3;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, -.02f);
                break;
            case 355:
                perkName = "Tier 4 HP% Degeneration";
                rarityWeight = 20;
                perkTier = 4;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, -.03f);
                break;
            case 356:
                perkName = "Tier 5 HP% Degeneration";
                rarityWeight = 20;
                perkTier = 5;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent, -.05f);
                break;
            case 357:
                perkName = "Tier 6 HP% Degeneration";
                rarityWeight = 20;
                perkTier = 6;
                uniquePerk = true;
                positivePerk = false;
                perkClass = PerkClass.HP_Regen;
                tags = new GeneralTags[] { GeneralTags.Deployment };
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Value.HP_Recov_MaxPercent,-.08f);
                break;

            // Automatic Escape uses the one-element default tag array like IDs 339 to 344, and it
            // is the only perk in class Escape.
            case 358:
                perkName = "Automatic Escape";
                rarityWeight = 20;
                perkTier = 1;
                uniquePerk = true;
                positivePerk = true;
                perkClass = PerkClass.Escape;
                tags = new GeneralTags[1];
                mods = new Modifier[1];
                mods[0] = new Modifier(Mod_Subclass_Bool.Automatic_Escape);
                break;


           

            // Any ID outside 0 to 358 ends here. Only the log runs, so perkName and mods stay null
            // and tags stays the empty initializer array.
            default:
                // The ID is appended to the message so the unrecognised number shows in Unity's
                // console.
                Debug.Log("unknown perk "+perk);
                break;
        }
    }

    /// <summary>
    /// Builds the tooltip text entry by entry from mods. Entries whose modTrait is false are
    /// described by value kind and magnitude; the others by their flag alone, with fixed wording.
    /// Kinds without a case are logged and add nothing, so the text can have fewer lines than mods
    /// has entries.
    /// </summary>
    public string PerkDescription() {
        // Starts empty, and every appended piece begins with a newline. A non-empty result
        // therefore always opens with a line break, and a perk with a zero-length mods array
        // yields an empty string.
        string discribtion = string.Empty;

        // Runs in array order, which is why chain and splash perks print their flag line before
        // their numbers. mods must be non-null, which holds only for IDs the constructor
        // recognises.
        foreach (Modifier bm in mods) {
            // modTrait decides which enum is read. When false, modifier and magnitude are used;
            // when true, only modBool is used and magnitude is ignored.
            if (!bm.modTrait) {
                // Value descriptions follow three patterns. Flat kinds print "Increase X by N
                // points", Percent kinds "Increase X by P%" and Scale kinds "P% more X". The verb
                // or comparative comes from the sign, and the number is always shown without its
                // sign.
                switch (bm.modifier) {
                    // Range is printed as a bare number, so ID 58's 5 reads "Splash Attack Strike
                    // enemy with range of 5".
                    case Mod_Subclass_Value.Splash_Range:
                        discribtion = discribtion + "\nSplash Attack Strike enemy with range of " + Mathf.Abs(bm.magnitude);
                        break;
                    // The count is printed through Mathf.Abs, for example "Chain Attack Strike 4
                    // additional Target" for ID 46.
                    case Mod_Subclass_Value.Additional_Chain_Targets:
                        discribtion = discribtion + "\nChain Attack Strike " + Mathf.Abs(bm.magnitude) + " additional Target";
                        break;
                    // Regen_Degen already ends with a space, so nothing is inserted before the
                    // percent. 0.02 gives "Regenerate 2.00% Max HP per second" and -0.02 gives
                    // "Degenerate 2.00% Max HP per second".
                    case Mod_Subclass_Value.HP_Recov_MaxPercent:
                        discribtion = discribtion + "\n" + Regen_Degen(bm.magnitude) + PercentConversion(bm.magnitude) + " Max HP per second";
                        break;
                    // The Current and Lost variants reuse the same sign-driven verb and percent
                    // and change only the base named in the text.
                    case Mod_Subclass_Value.HP_Recov_CurrentPercent:
                        discribtion = discribtion + "\n" + Regen_Degen(bm.magnitude) + PercentConversion(bm.magnitude)  + " Current HP per second";
                        break;
                    case Mod_Subclass_Value.HP_Recov_LostPercent:
                        discribtion = discribtion + "\n" + Regen_Degen(bm.magnitude) + PercentConversion(bm.magnitude) + " Lost HP per second";
                        break;
                    // Flat regeneration prints the raw absolute number followed by "HP points per
                    // second".
                    case Mod_Subclass_Value.HP_Recov_Flat:
                        discribtion = discribtion + "\n" + Regen_Degen(bm.magnitude) + Mathf.Abs(bm.magnitude) + " HP points per second";
                        break;
                    // PercentScale and Scale read differently for the same number. 0.10 here
                    // prints "Increase HP regeneration by 10.00%", while HP_Recov_Scale in the
                    // next case would print "10.00% more HP regeneration".
                    case Mod_Subclass_Value.HP_Recov_PercentScale:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude)+ " HP regeneration by "  + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.HP_Recov_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " HP regeneration";
                        break;
                    // Flat pattern: the verb comes from the sign and Mathf.Abs strips it from the
                    // number, so -15 reads "Reduce Max HP by 15 points".
                    case Mod_Subclass_Value.HP_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Max HP by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    // Percent pattern for HP: 0.2 reads "Increase Max HP by 20.00%".
                    case Mod_Subclass_Value.HP_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Max HP by " + PercentConversion(bm.magnitude);
                        break;
                    // The Scale pattern puts the number first, so -0.15 reads "15.00% less Max
                    // HP".
                    case Mod_Subclass_Value.HP_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Max HP";
                        break;
                    // Power entries (Mana_*) print as "Power" and follow the same Flat, Percent
                    // and Scale patterns as HP.
                    case Mod_Subclass_Value.Mana_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Max Power by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Mana_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Max Power by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Mana_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Max Power";
                        break;
                    // Power regeneration by max, current, lost or flat amount always says
                    // "Regenerate", whatever the sign, unlike the HP variants, which go through
                    // Regen_Degen.
                    case Mod_Subclass_Value.Mana_Recov_MaxPercent:
                        discribtion = discribtion + "\nRegenerate " + PercentConversion(bm.magnitude) + " Max Power per second";
                        break;
                    case Mod_Subclass_Value.Mana_Recov_CurrentPercent:
                        discribtion = discribtion + "\nRegenerate " + PercentConversion(bm.magnitude) + " Current Power per second";
                        break;
                    case Mod_Subclass_Value.Mana_Recov_LostPercent:
                        discribtion = discribtion + "\nRegenerate " + PercentConversion(bm.magnitude) + " Lost Power per second";
                        break;
                    case Mod_Subclass_Value.Mana_Recov_Flat:
                        discribtion = discribtion + "\nRegenerate " + Mathf.Abs(bm.magnitude) + " Power points per second";
                        break;
                    // Power regeneration scaling uses the same PercentScale and Scale wording pair
                    // as HP regeneration.
                    case Mod_Subclass_Value.Mana_Recov_PercentScale:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Power regeneration by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Mana_Recov_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Power regeneration";
                        break;

                    // Shield (ES) entries use the three patterns. Reduced Shielding's -0.22
                    // ES_Scale reads "22.00% less Max Shield".
                    case Mod_Subclass_Value.ES_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Max Shield by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.ES_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Max Shield by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.ES_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Max Shield";
                        break;
                    // Recharge delay uses the Scale wording, so a negative value prints as "less
                    // Shield recharge delay".
                    case Mod_Subclass_Value.ES_Recov_Delay_Percent:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Shield recharge delay";
                        break;


                    // Armor Rating 30 reads "Increase Armor by 30 points", and Armor Enhancement
                    // 0.3 reads "30.00% more Armor".
                    case Mod_Subclass_Value.Armor_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Armor by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Armor_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Armor by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Armor_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Armor";
                        break;
                    // Primary defense has only a Percent case, with the usual sign-driven verb.
                    case Mod_Subclass_Value.PrimaryDefense_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Primary Defense by " + PercentConversion(bm.magnitude);
                        break;


                    // Reflected damage lines have fixed wording with no sign-based verb, so a
                    // negative magnitude prints the same as a positive one.
                    case Mod_Subclass_Value.Reactive_BallisticDMG_Flat:
                        discribtion = discribtion + "\nEmeny attacking take " + Mathf.Abs(bm.magnitude) + " points of reflected Ballistic Damage";
                        break;
                    case Mod_Subclass_Value.Reactive_BallisticDMG_Percent:
                        discribtion = discribtion + "\nEmeny attacking take " + PercentConversion(bm.magnitude) + " increased reflected Ballistic Damage";
                        break;
                    // Reflected status efficiency always says "Increase", whatever the sign.
                    case Mod_Subclass_Value.Reactive_Suppression_Efficiency_Percent:
                        discribtion = discribtion + "\nIncrease Suppression efficiency for Reflected damage by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Reactive_EnergyDMG_Flat:
                        discribtion = discribtion + "\nEmeny attacking take " + Mathf.Abs(bm.magnitude) + " points of reflected Energy Damage";
                        break;
                    case Mod_Subclass_Value.Reactive_EnergyDMG_Percent:
                        discribtion = discribtion + "\nEmeny attacking take " + PercentConversion(bm.magnitude) + " increased reflected Energy Damage";
                        break;
                    case Mod_Subclass_Value.Reactive_Immobilization_Efficiency_Percent:
                        discribtion = discribtion + "\nIncrease Immobilization efficiency for Reflected damage by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Reactive_RailDMG_Flat:
                        discribtion = discribtion + "\nEmeny attacking take " + Mathf.Abs(bm.magnitude) + " points of reflected Rail Damage";
                        break;
                    case Mod_Subclass_Value.Reactive_RailDMG_Percent:
                        discribtion = discribtion + "\nEmeny attacking take " + PercentConversion(bm.magnitude) + " increased reflected Rail Damage";
                        break;
                    case Mod_Subclass_Value.Reactive_Piercing_Efficiency_Percent:
                        discribtion = discribtion + "\nIncrease Piercing efficiency for Reflected damage by " + PercentConversion(bm.magnitude);
                        break;
                    // Deflector cases follow the Flat, Percent and Scale patterns, so 45 reads
                    // "Increase Deflector Rating by 45 points".
                    case Mod_Subclass_Value.DeflectorRating_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Deflector Rating by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.DeflectorRating_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Deflector Rating by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.DeflectorRating_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Deflector Rating";
                        break;
                    // Threshold lines always say "Reduce", so the sign of the stored value never
                    // shows.
                    case Mod_Subclass_Value.DeflectorThreshold_Flat:
                        discribtion = discribtion + "\nReduce Deflector Threshold by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.DeflectorThreshold_Percent:
                        discribtion = discribtion + "\nReduce Deflector Threshold by " + PercentConversion(bm.magnitude);
                        break;

                    // Resistances have a Flat and a Percent case per damage type or status effect,
                    // both with sign-driven verbs, so vulnerability perks need no cases of their
                    // own.
                    case Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Ballistic Resistence by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.BallisticDMG_Resist_Rating_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Ballistic Resistence by " + PercentConversion(bm.magnitude);
                        break;
                    // Suppression resistance 0.5 reads "Increase suppression Resistence by
                    // 50.00%", and the Tier 4 vulnerability's -0.5 reads "Reduce suppression
                    // Resistence by 50.00%".
                    case Mod_Subclass_Value.Supression_Resist_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " suppression Resistence by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Supression_Resist_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " suppression Resistence by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Energy Resistence by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.EnergyDMG_Resist_Rating_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Energy Resistence by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Immobilization_Resist_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Immobilization Resistence by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Immobilization_Resist_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Immobilization Resistence by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.RailDMG_Resist_Rating_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Rail Resistence by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.RailDMG_Resist_Rating_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Rail Resistence by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Piercing_Resist_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Piercing Resistence by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Piercing_Resist_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Piercing Resistence by "  + PercentConversion(bm.magnitude);
                        break;

                    // Movement has Flat, Percent and Scale kinds, each with its own wording
                    // pattern.
                    case Mod_Subclass_Value.MoveSpeed_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " MoveSpeed by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.MoveSpeed_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " MoveSpeed by " + PercentConversion(bm.magnitude);
                        break;

                    // Tier 4 MoveSpeed- (-0.45) reads "45.00% less MoveSpeed".
                    case Mod_Subclass_Value.MoveSpeed_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " MoveSpeed";
                        break;
                    case Mod_Subclass_Value.WeaponRange_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Weapon Range by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    // Weapon range percent: Targeting Inefficiency's -0.67 reads "Reduce Weapon
                    // Range by 67.00%".
                    case Mod_Subclass_Value.WeaponRange_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Weapon Range by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.WeaponRange_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Weapon Range";
                        break;
                    case Mod_Subclass_Value.FireRate_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Fire Rate by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.FireRate_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Fire Rate by " + PercentConversion(bm.magnitude);
                        break;
                    // Tier 1 FireRate+ reads "5.00% more Fire Rate", and Tier 2 FireRate- reads
                    // "7.00% less Fire Rate".
                    case Mod_Subclass_Value.FireRate_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Fire Rate";
                        break;
                    case Mod_Subclass_Value.Aim_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Aim Speed by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    // Aim speed percent: Tier 4 Aim Speed's 0.80 reads "Increase Aim Speed by
                    // 80.00%", and Tier 4 Slow Aim's -0.8 reads "Reduce Aim Speed by 80.00%".
                    case Mod_Subclass_Value.Aim_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Aim Speed by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Aim_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Aim Speed";
                        break;
                    case Mod_Subclass_Value.BallisticDMG_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Ballistic Damage by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    // Typed damage percent: Tier 6 Ballistic Damage's 0.81 reads "Increase
                    // Ballistic Damage by 81.00%".
                    case Mod_Subclass_Value.BallisticDMG_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Ballistic Damage by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.BallisticDMG_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Ballistic Damage";
                        break;
                    case Mod_Subclass_Value.EnergyDMG_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Energy Damage by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.EnergyDMG_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Energy Damage by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.EnergyDMG_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Energy Damage";
                        break;
                    case Mod_Subclass_Value.RailDMG_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Rail Damage by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.RailDMG_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Rail Damage by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.RailDMG_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Rail Damage";
                        break;

                    // Generic damage has Percent and Scale cases but no Flat one. The chain,
                    // splash and projectile penalties all print through DMG_Scale.
                    case Mod_Subclass_Value.DMG_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Damage by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.DMG_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Damage";
                        break;

                    // Penetration: Flat cases print points and Percent cases print a percent, so
                    // ID 91's 1f reads "Increase Ballistic Penetration by 100.00%".
                    case Mod_Subclass_Value.Ballistic_Penetration_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Ballistic Penetration by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Ballistic_Penetration_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Ballistic Penetration by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Energy_Penetration_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Energy Penetration by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Energy_Penetration_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Energy Penetration by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Rail_Penetration_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Rail Penetration by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Rail_Penetration_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Rail Penetration by " + PercentConversion(bm.magnitude);
                        break;
                    // Efficiency cases all use the Percent pattern, so Tier 5 suppression
                    // efficiency, 0.67, reads "Increase Suppression Efficiency by 67.00%".
                    case Mod_Subclass_Value.Suppression_Efficiency_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Suppression Efficiency by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Immobilization_Efficiency__Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Immobilization Efficiency by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Piercing_Efficiency_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Piercing Efficiency by " + PercentConversion(bm.magnitude);
                        break;
                    // Flat power cost always says "Decrease", so the text does not change with the
                    // sign of the value.
                    case Mod_Subclass_Value.ManaCost_Flat:
                        discribtion = discribtion + "\nDecrease Power Cost by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    // PercentConversion takes the absolute value, so negating the magnitude first
                    // does not change the printed digits. With the fixed verb, 0.1 and -0.1 both
                    // read "Decrease Power Cost by 10.00%".
                    case Mod_Subclass_Value.ManaCost_Percent:
                        discribtion = discribtion + "\nDecrease Power Cost by " + PercentConversion(-bm.magnitude);
                        break;
                    // The cost perks use this Scale case. Tier 4 Cost- (-0.24) reads "24.00% less
                    // Power Cost", and Tier 4 Cost+ (0.24) reads "24.00% more Power Cost".
                    case Mod_Subclass_Value.ManaCost_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Power Cost";
                        break;
                    // Recharge speed follows the Flat, Percent and Scale patterns.
                    case Mod_Subclass_Value.Recharge_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Recharge speed by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Recharge_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Recharge speed by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Recharge_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " recharge speed";
                        break;
                    // Flat deploy delay always says "Decrease", independent of sign.
                    case Mod_Subclass_Value.Deploy_Delay_Flat:
                        discribtion = discribtion + "\nDecrease Deploy Delay by " + Mathf.Abs(bm.magnitude) + " points";
                        break;
                    case Mod_Subclass_Value.Deploy_Delay_Percent:
                        // Deploy delay picks the verb from the sign, so Fast Drop (-0.25) reads
                        // "Reduce" and delayed Drop (0.25) reads "Increase", both at 25.00%.
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Deploy Delay by " + PercentConversion(bm.magnitude);
                        break;
                    // Scale deploy delay goes through More_Less, so -0.5 reads "50.00% less Deploy
                    // Delay".
                    case Mod_Subclass_Value.Deploy_Delay_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " Deploy Delay";
                        break;


                    // Flat lifespan is printed in seconds rather than points.
                    case Mod_Subclass_Value.Unit_LifeSpan_Flat:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " LifeSpan by " + Mathf.Abs(bm.magnitude) + " seconds";
                        break;
                    // Tier 5 Rapid Expiry (-0.75) reads "Reduce LifeSpan by 75.00%", and Tier 6
                    // Improved Lifespan (1) reads "Increase LifeSpan by 100.00%".
                    case Mod_Subclass_Value.Unit_LifeSpan_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " LifeSpan by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Unit_LifeSpan_Scale:
                        discribtion = discribtion + "\n" + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " LifeSpan";
                        break;
                    // Tension always reads "Increase" with the absolute value.
                    case Mod_Subclass_Value.Tension_When_Built:
                        discribtion = discribtion + "\nIncrease Tension by " + Mathf.Abs(bm.magnitude) + " points";
                        break;

                    // The string starts with a newline followed by a space, so this line is
                    // indented by one space. Reckless's 0.1 reads " Take 10.00% more damage".
                    case Mod_Subclass_Value.Damage_Taken_Scale:
                        discribtion = discribtion + "\n Take " + PercentConversion(bm.magnitude) + " " + More_Less(bm.magnitude) + " damage";
                        break;


                    // Buff duration and buff effect use the Percent pattern with sign-driven
                    // verbs.
                    case Mod_Subclass_Value.Buff_Duration:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Buff Duration by " + PercentConversion(bm.magnitude);
                        break;
                    case Mod_Subclass_Value.Buff_Effect:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Buff effect by " + PercentConversion(bm.magnitude);
                        break;
                    
                    // Status-effect efficiency is shared by the increased ladder (IDs 122-127) and
                    // the reduced one (IDs 128-133); only the verb differs between them.
                    case Mod_Subclass_Value.DMG_Effect_Efficiency_Percent:
                        discribtion = discribtion + "\n" + Increase_Decrease(bm.magnitude) + " Status effect Efficiency by " + PercentConversion(bm.magnitude);
                        break;

                    // Unmatched value kinds log a fixed line and then the enum value, and append
                    // nothing, so that entry simply has no line in the text.
                    default:
                        Debug.Log("unknown discribtion");
                        Debug.Log(bm.modifier);
                        break;
                }
            }
            else {
                // Flag descriptions are fixed strings. The flag carries no magnitude, so every
                // number shown, such as 4%, 30% or 5s, is written into the text here and has to be
                // changed here if the effect changes.
                switch (bm.modBool) {
                    case Mod_Subclass_Bool.Additional_Ballistic_Turret:
                        discribtion += "\nCritical Structure gain an additional ballistic turrent";
                        break;
                    case Mod_Subclass_Bool.Additional_Energy_Turret:
                        discribtion += "\nCritical Structure gain an additional energy turrent";
                        break;
                    // Agitation and Enrage print mirrored 4% firepower changes on taking damage.
                    case Mod_Subclass_Bool.Agitation:
                        discribtion += "\nTaking damage reduce firepower by 4%";
                        break;
                    case Mod_Subclass_Bool.Enrage:
                        discribtion += "\nTaking damage increase firepower by 4%";
                        break;
                    // Attentive promises 30% less damage at full HP, while Negligence (ID 43)
                    // promises double damage at full HP.
                    case Mod_Subclass_Bool.Attentive:
                        discribtion += "\nWhen HP is full, take 30% less damage";
                        break;
                    case Mod_Subclass_Bool.Beyond_Death:
                        discribtion += "\nDelay death by 5s";
                        break;
                    // ChainAttack only states that chaining happens. The target count and the
                    // damage penalty come from the other two entries of the chain perks and print
                    // as their own lines.
                    case Mod_Subclass_Bool.ChainAttack:
                        discribtion += "\nAttack can chain to multiple targets";
                        break;
                    // Critical_Overload and Inconsistent_Structure both print a 30% change when
                    // low on HP: damage dealt for the first, damage taken for the second.
                    case Mod_Subclass_Bool.Critical_Overload:
                        discribtion += "\nWhen low on HP, deal 30% more damage";
                        break;
                    case Mod_Subclass_Bool.Ethereal:
                        discribtion += "\nUnaffected by Buff and Debuff Effects";
                        break;
                    // Excited and Feeble print opposite per-shot fire-rate changes with no amount.
                    case Mod_Subclass_Bool.Excited:
                        discribtion += "\nIncrease FireRate with each fire shot";
                        break;
                    case Mod_Subclass_Bool.Feeble:
                        discribtion += "\nDecrease FireRate with each fire shot";
                        break;
                    case Mod_Subclass_Bool.Inconsistent_Structure:
                        discribtion += "\nWhen low on HP, take 30% more damage";
                        break;
                    // Inspiring and Valued are the two death-triggered fire-rate texts, one
                    // raising and one lowering nearby friendly fire rate.
                    case Mod_Subclass_Bool.Inspiring:
                        discribtion += "\nDeath will increase nearby friendly unit's fire rate";
                        break;
                    case Mod_Subclass_Bool.Negligence:
                        discribtion += "\nTake double damage when on full HP";
                        break;
                    case Mod_Subclass_Bool.Focus_Fire:
                        discribtion += "\nWill focus fire painted target";
                        break;

                    // OverCautions and Vengeful both react to a nearby friendly death, by lowering
                    // firepower or raising damage output.
                    case Mod_Subclass_Bool.OverCautions:
                        discribtion += "\nDeath of nearby friendly unit will reduce fire power";
                        break;
                    // Reckless's flag line is followed by its Damage_Taken_Scale line from the
                    // value branch, because that entry comes second in its mods array.
                    case Mod_Subclass_Bool.Reckless:
                        discribtion += "\nCannot be controlled, will aggressively search for enemies";
                        break;
                    case Mod_Subclass_Bool.Selective_Phasing:
                        discribtion += "\nImmune to Debuff";
                        break;
                    // Splash flag text; the range and the penalty print from the value entries of
                    // IDs 58 to 60.
                    case Mod_Subclass_Bool.SplashDMG:
                        discribtion += "\nAttack Deal splash damage";
                        break;

                    case Mod_Subclass_Bool.Valued:
                        discribtion += "\nDeath will reduce nearby friendly unit's fire rate";
                        break;
                    case Mod_Subclass_Bool.Vengeful:
                        discribtion += "\nDeath of nearby friendly unit increase damage output";
                        break;
                    case Mod_Subclass_Bool.Reactive_Charge:
                        discribtion += "\nCharge towards attacker when Idle";
                        break;
                    // Dispersion and Biased Plating print opposite 50% changes against
                    // multi-target attacks.
                    case Mod_Subclass_Bool.Dispersion_Plating:
                        discribtion += "\nTake 50% less damage from multiTarget attacks";
                        break;
                    case Mod_Subclass_Bool.Biased_Plating:
                        discribtion += "\nTake 50% more damage from multiTarget attacks";
                        break;
                    // This string embeds a second newline, so Automated Refinement adds two lines
                    // from one modifier.
                    case Mod_Subclass_Bool.Automated_Refinement:
                        discribtion += "\nIncreased weaponRange when Idle \nIncreased Movement Speed when Idle";
                        break;
                    case Mod_Subclass_Bool.Gathering_Rust :
                        discribtion += "\nDecreased damage when Idle";
                        break;

                    // The six pairwise conversion texts all say "half". The flag carries no
                    // fraction, so the amount exists only in this wording.
                    case Mod_Subclass_Bool.Ballistic_to_Energy_Conversion:
                        discribtion += "\nConvert half of Ballistic Damage into Energy Damage";
                        break;
                    case Mod_Subclass_Bool.Ballistic_to_Rail_Conversion:
                        discribtion += "\nConvert half of Ballistic Damage into Rail Damage";
                        break;
                    case Mod_Subclass_Bool.Energy_to_Ballistic_Conversion:
                        discribtion += "\nConvert half of Energy Damage into Ballistic Damage";
                        break;
                    case Mod_Subclass_Bool.Energy_to_Rail_Conversion:
                        discribtion += "\nConvert half of Energy Damage into Rail Damage";
                        break;
                    case Mod_Subclass_Bool.Rail_to_Ballistic_Conversion:
                        discribtion += "\nConvert half of Rail Damage into Ballistic Damage";
                        break;
                    case Mod_Subclass_Bool.Rail_to_Energy_Conversion:
                        discribtion += "\nConvert half of Rail Damage into Energy Damage";
                        break;

                    // The three all-damage conversions (IDs 315 to 317) also say "half".
                    case Mod_Subclass_Bool.Convert_to_Ballistic:
                        discribtion += "\nConvert half of all Damage into Ballistic Damage";
                        break;
                    case Mod_Subclass_Bool.Convert_to_Energy:
                        discribtion += "\nConvert half of all Damage into Energy Damage";
                        break;
                    case Mod_Subclass_Bool.Convert_to_Rail:
                        discribtion += "\nConvert half of all Damage into Rail Damage";
                        break;
                    // The crush attack flag text describes a contact boost to speed and damage.
                    case Mod_Subclass_Bool.Can_Cast_CrushAtk:
                        discribtion += "\nUnit can boost speed and damage enemy by contact";
                        break;
                    // The retaliation flag of ID 230; its text states that weapon range is
                    // ignored.
                    case Mod_Subclass_Bool.Retailiztion_Targeting:
                        discribtion += "\nRetaliate against attacker ignoring weapon range";
                        break;
                    case Mod_Subclass_Bool.Follow:
                        discribtion += "\nWill follow commander unit";
                        break;
                    // Automatic_Weapon is the flag of Automatic aiming (ID 345); its text states
                    // that manual control is disabled.
                    case Mod_Subclass_Bool.Automatic_Weapon:
                        discribtion += "\nWeapon automatically fire, disables manual control";
                        break;
                    // Reactive_Move and Slow_by_dmg are the flags of IDs 307 and 308 and print
                    // opposite move-speed reactions to damage.
                    case Mod_Subclass_Bool.Reactive_Move:
                        discribtion += "\nTaking damage increases move speed";
                        break;
                    case Mod_Subclass_Bool.Slow_by_dmg:
                        discribtion += "\nTaking damage decreases move speed";
                        break;
                    // Automatic_Escape, the flag of ID 358, is the longest fixed text here and
                    // names both the low-HP retreat and the reduced retaliation.
                    case Mod_Subclass_Bool.Automatic_Escape:
                        discribtion += "\nEscape to Forward base automatically when hp is low, reduced enemy retaliation on escape";
                        break;


                    // Unknown flags log a fixed message, then the flag value, and add no text.
                    default:
                        Debug.Log("perk discribtion error, unknown perk");
                        Debug.Log(bm.modBool);
                        break;
                }
            }
        }

        // The returned text has no trailing newline, because every piece puts its newline in
        // front.
        return discribtion;
    }
    /// <summary>
    /// Picks the verb for the Flat and Percent wording. Zero counts as an increase, so a magnitude
    /// of 0 reads "Increase ... by 0.00%".
    /// </summary>
    public string Increase_Decrease(float e) {
        if(e >= 0) {
            return "Increase";
        }
        return "Reduce";
    }
    /// <summary>
    /// Picks the verb for HP regeneration lines. The trailing space is part of the result because
    /// callers concatenate the percent right after it, and zero reads as regeneration.
    /// </summary>
    public string Regen_Degen(float e) {
        if(e>=0) {
            return "Regenerate ";
        }
        return "Degenerate ";
    }
    /// <summary>
    /// Picks the comparative for the Scale wording, with zero reading as "more". Unlike Regen_Degen
    /// it has no trailing space, so callers insert " " before it.
    /// </summary>
    public string More_Less(float e) {
        if(e>=0) {
            return "more";
        }
        return "less";
    }
    /// <summary>
    /// Turns a fraction into a percent string without sign: the value is multiplied by 100, made
    /// absolute, and printed with exactly two decimals followed by "%".
    /// </summary>
    public string PercentConversion(float m) {
        // Applying Abs after multiplying gives the same magnitude as before, so -0.0045 becomes
        // 0.45. Float error such as 0.07f times 100 is removed by the two-decimal rounding that
        // follows.
        float pConvert = Mathf.Abs(m * 100);

        // ToString("F2") uses the current culture, so under a culture with a decimal comma 0.45
        // prints as "0,45%". The fixed two decimals also make 0.003 print as "0.30%" and 1 as
        // "100.00%".
        string nstring = pConvert.ToString("F2") + "%";
        return nstring;
    }
}
