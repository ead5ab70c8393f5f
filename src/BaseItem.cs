/*
 * Builds one game item from its itemType. AllocateTags turns that type into tags, a name, a
 * description and a fixed array of base Modifiers. ItemCompile then folds those Modifiers, every
 * perk in posiSlots and negaSlots, and the tag-matching skills in SPDatabase.current into the
 * itemValues and itemBools arrays, and from them works out cost, delay and coolDown. The random
 * constructor picks a type by rarity among the types its threat level allows, then a tier weighted
 * toward low tiers, then asks ItemDatabase.current for perks once per tier. The socket constructor
 * maps a few counts to fixed types with no perks. Both constructors leave the arrays and derived
 * stats unset until ItemCompile runs, so ItemCompile has to run again whenever perks or skills
 * change.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;

/// <summary>
/// Marks the class serializable, so its public fields, including the perk lists and base modifiers,
/// can be saved and restored by serializers that honour this attribute.
/// </summary>
[System.Serializable]
public class BaseItem
{
    public string itemName; //item name
    public string itemDescription; //item description

    /// <summary>
    /// Both type-choosing constructors set this field, and AllocateTags switches on it. Changing it
    /// and then calling ItemCompile rebuilds the name, tags and base stats to match the new type.
    /// </summary>
    public ItemTypes itemType;
    /// <summary>
    /// ItemCompile checks these tags against each skill modifier's objTags to decide which skills
    /// apply. The field stays null on a new item until AllocateTags reaches a case for a known
    /// type.
    /// </summary>
    public GeneralTags[] tags;

    /// <summary>
    /// Both type-choosing constructors set this to true. The parameterless constructor leaves it
    /// false.
    /// </summary>
    public bool item;

    /// <summary>
    /// Holds 129 slots indexed by (int)Mod_Subclass_Value. Slots below 99 are additive sums that
    /// start at 0. Slots 100 to 128 start at 1 and are multiplied by each matching modifier.
    /// ItemCompile rebuilds the whole array on each call.
    /// </summary>
    public float[] itemValues;
    /// <summary>
    /// Holds 65 flags indexed by (int)Mod_Subclass_Bool. ItemCompile only ever sets entries to
    /// true, so any modifier that carries a flag turns it on and nothing in this file turns it off.
    /// </summary>
    public bool[] itemBools;


    /// <summary>
    /// These two arrays are allocated only when canCast is true. They start as a copy of the
    /// compiled item arrays and then get every skill whose tags match the item or that targets
    /// Ability. If canCast is false they keep whatever they held before, which is null on a new
    /// item.
    /// </summary>
    public float[] itemAbilityValues;
    public bool[] itemAbilityBools;

    /// <summary>
    /// cost, delay and coolDown are set only on the last lines of ItemCompile, so they read 0 until
    /// the first compile.
    /// </summary>
    public float cost;
    public float delay;
    public float coolDown;


    public bool slotLinked;
    public int linkedSlot;

    public bool equipLinked;
    public int linkedEquip;

    /// <summary>
    /// ItemCompile sets this to true when any flag from index 57 to 64 is on. This file never
    /// clears it.
    /// </summary>
    public bool canCast;
    /// <summary>
    /// maxTier is the upper tier limit. The random constructor copies maxT into it and the socket
    /// constructor sets 3. currentTier is the rolled tier, between 0 and maxT, and stays 0 for the
    /// socket and parameterless constructors.
    /// </summary>
    public int maxTier;
    public int currentTier;

    /// <summary>
    /// Only the unit, building and most ability cases of AllocateTags set this. Hull, weapon and
    /// drone types keep 0 on a new item.
    /// </summary>
    public int maxStoredCast;
    /// <summary>
    /// The random constructor derives this from the threat level and command boost. The socket
    /// constructor sets it to 0.
    /// </summary>
    public int intervenetionRemain;

   

    public List<ItemPerks> itemPerks = new List<ItemPerks>();
    public List<ItemPerks> existingPerks = new List<ItemPerks>();

    /// <summary>
    /// ItemCompile joins posiSlots and negaSlots into one list. It applies every modifier of every
    /// perk in both lists to itemValues or itemBools, whatever that modifier's tags are.
    /// </summary>
    public List<ItemPerks> posiSlots = new List<ItemPerks>();
    public List<ItemPerks> negaSlots = new List<ItemPerks>();

    /// <summary>
    /// Starts as an empty array, so a type whose case does not replace it adds no base stats.
    /// AllocateTags replaces it for most types.
    /// </summary>
    public Modifier[] baseItemStats = new Modifier[0];

    /// <summary>
    /// Weights indexed by tier, from 0 to 6. They are the squares 7² down to 1², so tier 0 weighs
    /// 49 and tier 6 weighs 1, which makes each higher tier rarer. Both random rolls index this
    /// array up to maxT, so maxT must not exceed 6 or the rolls throw IndexOutOfRangeException.
    /// </summary>
    public int[] tierRatio = new int[7] { 49, 36, 25, 16, 9, 4, 1 };

  


    /// <summary>
    /// Builds a fixed item from a socket count, with no random rolls and no perks. currentTier
    /// stays 0.
    /// </summary>
    public BaseItem(int sockets)
    {
          

        // The counts 2, 3, 4 and 5 map to Rocket_Assault, Weapon_MachineGun,
        // Unit_V_BasicBallisticTank and Armor. Any other count leaves itemType at the enum's
        // default value, and AllocateTags then takes whatever branch that value matches.
        if (sockets == 2)
        {
            itemType = ItemTypes.Rocket_Assault;

        }
        if (sockets == 3)
        {
            itemType = ItemTypes.Weapon_MachineGun;
        }
        if(sockets == 4)
        {
            itemType = ItemTypes.Unit_V_BasicBallisticTank;
        }
        if (sockets == 5)
        {
            itemType = ItemTypes.Armor;
        }

        // Runs after itemType is set, so the item gets that type's tags, name, description and
        // base modifiers. maxStoredCast is filled in here too for types that set it.
        AllocateTags();

        

        item = true;

        // Fixes the tier limit at 3. currentTier is not touched, so the item stays at tier 0.
        maxTier = 3;
        intervenetionRemain = 0;
    }

    /// <summary>
    /// Rolls a random item in three stages: the type, the tier, then the perks. It needs
    /// ItemDatabase.current to be set and maxT to be between 0 and 6. rarityBoost raises the odds
    /// of high tiers, and commandBoost scales intervenetionRemain.
    /// </summary>
    public BaseItem(int maxT, float rarityBoost, float commandBoost, int threatLevel)
    {
        // Weighted random pick of the item type

        float totalRarity = 0f;

        // First pass: adds up the rarity of every type whose minimumThreatLevel does not exceed
        // threatLevel. That total is the top of the random range.
        for(int i = 0; i < ItemDatabase.current.itemTypeStats.Count; i++)
        {
            if(ItemDatabase.current.itemTypeStats[i].minimumThreatLevel <= threatLevel)
            {
                totalRarity += ItemDatabase.current.itemTypeStats[i].rarity;
            }
        }

        // UnityEngine.Random.Range with float arguments returns a value between 0 and totalRarity,
        // and both ends can occur.
        float randomPoint = UnityEngine.Random.Range(0f, totalRarity);

        float countRarity = 0f;

        // Second pass, a cumulative walk. With eligible rarities 10 and 30 and an ineligible 5
        // between them, the total is 40. A point of 25 reads 10 at the first entry, still 10 at
        // the second entry because it adds nothing, and 40 at the third, so the third type is
        // chosen.
        for (int i = 0; i < ItemDatabase.current.itemTypeStats.Count; i++)
        {
            if (ItemDatabase.current.itemTypeStats[i].minimumThreatLevel <= threatLevel)
            {
                countRarity += ItemDatabase.current.itemTypeStats[i].rarity;
            }

            // The first entry whose running total reaches the point is chosen. If the loop
            // finishes without a match, itemType keeps its earlier value.
            if (countRarity >= randomPoint)
            {
                itemType = ItemDatabase.current.itemTypeStats[i].baseType;
                break;
            }
           
        }

        // Runs before the tier and perk steps, so the item handed to AddPerk already carries its
        // type's tags, name and base stats.
        AllocateTags();

        // Weighted random pick of the tier
        maxTier = maxT;
       
        // The total uses the unboosted weights for tiers 0 through maxT. For maxT 2 it is 49 + 36
        // + 25 = 110.
        float totalRarity2 = 0f;

        // The bound is inclusive, so maxT itself is a possible tier. That is also why maxT must
        // stay at or below 6.
        for (int i = 0; i <= maxT; i++)
        {
            totalRarity2 += tierRatio[i];
        }

        float randomPoint2 = UnityEngine.Random.Range(0f, totalRarity2);

        float countRarity2 = 0f;

        // Walks from the highest tier down, so the rarest tier claims the bottom of the range. For
        // maxT 2 and no boost, points up to 25 give tier 2, points up to 61 give tier 1, and the
        // rest give tier 0.
        for (int i = maxT; i >= 0; i--)
        {
            // The boost scales only the running sum, not the total, so a positive rarityBoost lets
            // high tiers claim more of the range. With a boost of 0.5 and maxT 2, tier 2 covers
            // points up to 37.5 and tier 1 up to 91.5. If the sum never reaches the point, which
            // needs a negative boost, currentTier stays 0.
            countRarity2 += tierRatio[i] * (1 +rarityBoost);

            if (countRarity2 >= randomPoint2)
            {
                currentTier = i;
                break;
            }
           
        }

        item = true;

        
        // A tier 0 item gets no perks.
        if (currentTier > 0)
        {
            // Runs one round per tier level, so a tier 3 item gets three rounds and each round
            // picks its own perk tier.
            for (int i = 0; i < currentTier; i++)
            {              
                float totalRarity3 = 0f;

                // j starts at 1, so tier 0 never counts toward a perk. No boost is applied here,
                // so rarityBoost has no effect on perk tiers. For currentTier 2 the total is 36 +
                // 25 = 61.
                for (int j = 1; j <= currentTier; j++)
                {
                    totalRarity3 += tierRatio[j];
                }

                float randomPoint3 = UnityEngine.Random.Range(0f, totalRarity3);

                float countRarity3 = 0f;

                // Same top-down cumulative walk as the item tier. For currentTier 2, points up to
                // 25 give perk tier 2 and points up to 61 give perk tier 1.
                for (int j = currentTier; j > 0; j--)
                {
                    countRarity3 += tierRatio[j];

                    if (countRarity3 >= randomPoint3)
                    {
                        // Each round calls AddPerk twice at the same tier, first with true and
                        // then with false. A tier 2 item therefore makes four AddPerk calls in
                        // total.
                        ItemDatabase.current.AddPerk(this, j, true);
                        ItemDatabase.current.AddPerk(this, j, false);
                        break;
                    }
                    
                }
                
            }
        }

        // The cast to int truncates toward zero. With threatLevel 3 and commandBoost 0.5 the
        // result is 1 + 3 × 1.5 = 5.5, which becomes 5. With threatLevel 0 it is always 1.
        intervenetionRemain = (int)(1 + threatLevel * (1+commandBoost));
    }

    /// <summary>
    /// Leaves every field at its default or initializer: tags and itemValues are null and
    /// baseItemStats is empty. itemType must be set, and ItemCompile called, before the item has
    /// tags or stats.
    /// </summary>
    public BaseItem()
    {

    }

    /// <summary>
    /// Overwrites tags, itemName and itemDescription from itemType, and for most types replaces
    /// baseItemStats and sets maxStoredCast. ItemCompile calls this first on every compile, so
    /// direct edits to these fields are reset to the type's defaults each time.
    /// </summary>
    private void AllocateTags()
    {
        // Each case builds new arrays, so items never share a tags or baseItemStats array with
        // each other.
        switch (itemType)
        {
            // The four hull cases share the same tags and a mana cost of 100, and differ only in
            // their second stat. Like the weapon cases, they leave maxStoredCast unchanged.
            case ItemTypes.Armor:
                tags = new GeneralTags[4]
                { GeneralTags.Core, GeneralTags.Hull, GeneralTags.Defense, GeneralTags.Mobile };
                itemName = "Augmented Hull";
                itemDescription = "Commander hitpoint Augmented Hull";

                baseItemStats = new Modifier[2];

                // With no other modifiers, ItemCompile turns this 100 flat cost into a cost of
                // 100, because the percent slot reads 0 and a scale slot reads 1.
                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 100f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.HP_Flat, 350f);
                break;

            case ItemTypes.Armor_Armor:
                tags = new GeneralTags[4] { GeneralTags.Core, GeneralTags.Hull, GeneralTags.Defense, GeneralTags.Mobile };
                itemName = "Fortified Hull";
                itemDescription = "Commander fortified armor Hull, able to absorb small arm fire.";

                baseItemStats = new Modifier[2];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 100f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Armor_Flat, 40f);
                break;

            case ItemTypes.Armor_Deflecctor:
                tags = new GeneralTags[4] { GeneralTags.Core, GeneralTags.Hull, GeneralTags.Defense, GeneralTags.Mobile };
                itemName = "Deflector Hull";
                itemDescription = "Commander specialized deflector Hull, offers significant protection against high damage shots.";

                baseItemStats = new Modifier[2];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 100f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.DeflectorRating_Flat, 40f);
                break;

            case ItemTypes.Armor_Shield:
                tags = new GeneralTags[4] { GeneralTags.Core, GeneralTags.Hull, GeneralTags.Defense, GeneralTags.Mobile };
                itemName = "Shielding Hull";
                itemDescription = "Commander specilized shield Hull, shield can rapidly recover outside of combat.";

                baseItemStats = new Modifier[2];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 100f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.ES_Flat, 250f);
                break;

            // The weapon cases set tags, a name, a description and a mana cost. Only the drone and
            // missile weapons add a second, flag modifier.
            case ItemTypes.Weapon:
                tags = new GeneralTags[8] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain, GeneralTags.Manuel_Control };
                itemName = "Ballistic Cannon";
                itemDescription = "Specially modified commander ballistic cannon, ballistic damage can suppress victim to reduce damage output";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 450f);
                break;

            case ItemTypes.Weapon_TurretGun:
                tags = new GeneralTags[9] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Projectile, GeneralTags.Can_Chain, GeneralTags.Manuel_Control };
                itemName = "Energy Cannon";
                itemDescription = "Specially modified commander energy cannon, energy damage can immobilize victim to reduce movement speed";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 450f);
                break;

            case ItemTypes.Weapon_Railgun:
                tags = new GeneralTags[8] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage, GeneralTags.Can_Chain, GeneralTags.Manuel_Control };
                itemName = "Rail Cannon";
                itemDescription = "Specially modified commander rail cannon, rail damage can pierce victim defenses to increase damage taken";
  
                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 540f);
                break;

            case ItemTypes.Weapon_Drone_MiniGun:
                tags = new GeneralTags[6] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain};
                itemName = "Ballistic Drone squad";
                itemDescription = "Specially modified commander Ballistic Drone squad, ballistic damage can suppress victim to reduce damage output, fully automatic";

                baseItemStats = new Modifier[2];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 520f);
                // This Modifier carries a Mod_Subclass_Bool, so ItemCompile sets that flag in
                // itemBools instead of adding to a value.
                baseItemStats[1] = new Modifier(Mod_Subclass_Bool.Automatic_Weapon, true);
                break;

            case ItemTypes.Weapon_FanGun:
                tags = new GeneralTags[7] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage, GeneralTags.Manuel_Control };
                itemName = "Wave Cannon";
                itemDescription = "Specially modified commander Wave Rail cannon, rail damage can pierce victim defenses to increase damage taken";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 600f);
                break;

            case ItemTypes.Weapon_MachineGun:
                tags = new GeneralTags[8] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain, GeneralTags.Manuel_Control};
                itemName = "Rapid Fire Cannon";
                itemDescription = "Specially modified commander Rapid fire ballistic cannon, ballistic damage can suppress victim to reduce damage output";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 330f);
                break;

            case ItemTypes.Weapon_MissleGun:
                tags = new GeneralTags[8] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Projectile, GeneralTags.Can_Chain };
                itemName = "Missle Launcher";
                itemDescription = "Specially modified commander ballistic Missle Launcher, ballistic damage can suppress victim to reduce damage output, fully automatic";

                baseItemStats = new Modifier[2];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 450f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Bool.Automatic_Weapon, true);
                break;

            case ItemTypes.Weapon_OrbGun:
                tags = new GeneralTags[8] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Projectile, GeneralTags.Manuel_Control };
                itemName = "Plasma Cannon";
                itemDescription = "Specially modified commander Plasma energy cannon, energy damage can immobilize victim to reduce movement speed";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 750f);
                break;

            case ItemTypes.Weapon_SpikeGun:
                tags = new GeneralTags[9] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Can_Chain, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Projectile, GeneralTags.Manuel_Control };
                itemName = "Spike Cannon";
                itemDescription = "Specially modified commander Spike energy cannon, energy damage can immobilize victim to reduce movement speed";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 670f);
                break;

            case ItemTypes.Weapon_CutBeamGun:
                tags = new GeneralTags[7] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage, GeneralTags.Manuel_Control };
                itemName = "Percing Rail Cannon";
                itemDescription = "Specially modified commander Percing Rail cannon, rail damage can pierce victim defenses to increase damage taken";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 600f);
                break;

            case ItemTypes.Weapon_BeamGun:
                tags = new GeneralTags[8] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Can_Aim, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Can_Chain, GeneralTags.Manuel_Control };
                itemName = "Laser Cannon";
                itemDescription = "Specially modified commander Laser Cannon, energy damage can immobilize victim to reduce movement speed";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 560f);
                break;

            case ItemTypes.Weapon_GroundBeam:
                tags = new GeneralTags[7] { GeneralTags.Core, GeneralTags.Weapon, GeneralTags.Offense, GeneralTags.Energy, GeneralTags.Projectile, GeneralTags.Damage, GeneralTags.Manuel_Control };
                itemName = "Focal Cannon";
                itemDescription = "Specially modified commander energy focal cannon, energy damage can immobilize victim to reduce movement speed";

                baseItemStats = new Modifier[1];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 450f);
                break;

            // Sets no base modifiers and no maxStoredCast, so these fields keep their earlier
            // values. On a new item that is an empty baseItemStats, so cost stays 0 unless perks
            // or skills add a flat mana cost.
            case ItemTypes.Weapon_Drone_Railgun:
                tags = new GeneralTags[2] { GeneralTags.Core, GeneralTags.Weapon };
                itemName = "Rail Gun Drones";
                itemDescription = "Rail gun Drone squad";

                
                break;

            // Every infantry, vehicle and building case lists the same five base modifiers in the
            // same order: cost, deploy delay, recharge, the Timed flag and lifespan. With no other
            // modifiers, this unit compiles to cost 115, delay 3 and coolDown 5.
            case ItemTypes.Unit_I_Infant:
                tags = new GeneralTags[9] { GeneralTags.Infantry, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Glitter";
                itemDescription = "Basic Infantry with rail gun";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 115f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 5f);
                // Timed is a flag modifier, so it lands in itemBools, not itemValues.
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 5;
                break;

            case ItemTypes.Unit_I_EnergyGun:
                tags = new GeneralTags[9] { GeneralTags.Infantry, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Grunt";
                itemDescription = "Basic Infantry with energy projectile gun";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 115f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 5f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 5;
                break;

            case ItemTypes.Unit_I_Minigun:
                tags = new GeneralTags[9] { GeneralTags.Infantry, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Guard";
                itemDescription = "Basic Infantry with ballistic miniGun";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 115f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 5f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 5;
                break;

            case ItemTypes.Unit_V_Tank:
                // The Projectile tag here lets skills that target projectiles match this tank in
                // ItemCompile's tag checks.
                tags = new GeneralTags[10] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Projectile, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Scorpion";
                itemDescription = "Short Range Tank using basic plasma cannon";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 165f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 4f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 8f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 3;
                break;

            case ItemTypes.Unit_V_BasicRailTank:
                tags = new GeneralTags[9] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage, GeneralTags.Can_Chain };

                itemName = "Seer";
                itemDescription = "Long Range RailGun Tank";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 210f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 4f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 10f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 3;
                break;

            case ItemTypes.Unit_V_BasicBallisticTank:
                tags = new GeneralTags[9] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Emperor's Blessing";
                itemDescription = "Efficient design and effective ballistic weaponry, the core component of the Empire's military.";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 180f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 6f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 9f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 3;
                break;

            case ItemTypes.Unit_V_BeamTank:
                tags = new GeneralTags[8] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Can_Chain};

                itemName = "Hook";
                itemDescription = "Tank firing a sustained energy beam";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 300f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 8f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 15f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 3;
                break;

            case ItemTypes.Unit_V_CutBeamTank:
                tags = new GeneralTags[8] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage };
                itemName = "Seeker";
                itemDescription = "Piercing rail tank";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 360f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 10f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 18f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Unit_V_FanTank:
                tags = new GeneralTags[8] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage };
                itemName = "Musician";
                itemDescription = "Advanced rail wave tank";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 560f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 14f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 28f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Unit_V_GroundBeamTank:
                tags = new GeneralTags[9] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Projectile, GeneralTags.Can_Aim, GeneralTags.Energy, GeneralTags.Damage };

                itemName = "Painter";
                itemDescription = "Tank equipped advanced focal energy beam";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 330f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 9f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 17f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 3;
                break;

            case ItemTypes.Unit_V_MachineGunTank:
                tags = new GeneralTags[9] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain };

                itemName = "Enforcer";
                itemDescription = "Rapid Fire ballistic tank";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 240f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 7f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 12f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 3;
                break;

            case ItemTypes.Unit_V_MinigunDroneTank:
                tags = new GeneralTags[8] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Lieutenant";
                itemDescription = "Ballistic tank with rapid fire drones";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 750f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 18f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 36f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Unit_V_SpikeTank:
                // Can_Chain appears twice. Enumerable.Intersect returns distinct elements, so a
                // skill that targets Can_Chain still counts once for this item.
                tags = new GeneralTags[10] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Can_Chain, GeneralTags.Projectile, GeneralTags.Can_Chain };

                itemName = "Magician";
                itemDescription = "Energy tank with powerful spike generator";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 750f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 18f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 36f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Unit_V_MissleTank:
                tags = new GeneralTags[10] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Projectile, GeneralTags.Can_Chain };
                itemName = "Watcher";
                itemDescription = "Ballistic missle tank";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 375f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 11f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 18f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 3;
                break;

            case ItemTypes.Unit_V_OrbTank:
                tags = new GeneralTags[9] { GeneralTags.Vehicle, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Mobile, GeneralTags.Can_Aim, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Projectile };
                itemName = "Disperser";
                itemDescription = "Plasma energy tank";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 525f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 13f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 26f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 90f);

                maxStoredCast = 3;
                break;

            // The building cases use a lifespan of 120 where the vehicle and infantry cases use
            // 90.
            case ItemTypes.Energy_Ball_Turret:
                tags = new GeneralTags[8] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Energy, GeneralTags.Damage};
                itemName = "Light of Ere";
                itemDescription = "Advanced energy projectile turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 525f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 25f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Building_FanGunTurret:
                tags = new GeneralTags[8] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage };
                itemName = "Hand of Ere";
                itemDescription = "Advanced Rail AoE turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 560f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 26f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Building_SpikeTurret:
                tags = new GeneralTags[10] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Can_Chain, GeneralTags.Projectile, GeneralTags.Energy, GeneralTags.Damage };
                itemName = "Avalanche";
                itemDescription = "Advanced Energy Spike turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 750f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 36f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

                maxStoredCast = 2;

                break;

            case ItemTypes.Building_MinigunDroneTurret:
                tags = new GeneralTags[8] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Chain, GeneralTags.Energy, GeneralTags.Damage };
                itemName = "Nest";
                itemDescription = "Advanced ballistic drone turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 750f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 36f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Building_CutbeamTurret:
                tags = new GeneralTags[8] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage };
                itemName = "Seeker's Eye";
                itemDescription = "Advanced rail piercing turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 600f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 28f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Building_BeamTurret:
                tags = new GeneralTags[8] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Red Pin";
                itemDescription = "Energy laser turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 375f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 18f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

                maxStoredCast = 3;
                break;

            case ItemTypes.Building_CannonTurret:
                tags = new GeneralTags[9] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Emperor's Force";
                itemDescription = "Basic Cannon turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 225f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 11f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);
                maxStoredCast = 3;
                break;

            case ItemTypes.Building_EnergyProjTurret:
                tags = new GeneralTags[9] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Energy, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Scorpion Tail";
                itemDescription = "Basic Energy turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 330f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 16f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

               maxStoredCast = 3;
                break;

            case ItemTypes.Building_MachineGun:
                tags = new GeneralTags[9] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Oppressor";
                itemDescription = "Rapid shot ballistic turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 560f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 28f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Building_MissleTurret:
                tags = new GeneralTags[9] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Ballistic, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Eyeless";
                itemDescription = "Missle ballistic turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 450f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 22f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);

                maxStoredCast = 2;
                break;

            case ItemTypes.Building_RailTurret:
                tags = new GeneralTags[9] { GeneralTags.Building, GeneralTags.Deployment, GeneralTags.Offense, GeneralTags.Defense, GeneralTags.Stationary, GeneralTags.Can_Aim, GeneralTags.Rail, GeneralTags.Damage, GeneralTags.Can_Chain };
                itemName = "Far Sight";
                itemDescription = "Basic rail turret";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 300f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 15f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Bool.Timed, true);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Unit_LifeSpan_Flat, 120f);
                maxStoredCast = 3;
                break;

            // The ability cases put the Ability tag first, so the item can match skills that
            // target Ability in the prime pass as well as in the cast pass.
            case ItemTypes.Oribital_Strike:
                itemName = "Orbital Strike";
                itemDescription = "Convert all power into a powerful orbital strike";
                tags = new GeneralTags[4] { GeneralTags.Ability, GeneralTags.AoE, GeneralTags.Energy, GeneralTags.Damage };

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 200f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 30f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.EnergyDMG_Flat, 200f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Value.AOE_Flat, 15f);
                // Ranged_Deployment is a flag modifier and ends up set in itemBools.
                baseItemStats[4] = new Modifier(Mod_Subclass_Bool.Ranged_Deployment, true);

                maxStoredCast = 1;
                break;

            case ItemTypes.Ability_Teleport:
                itemName = "Teleport";
                itemDescription = "After a delay, teleport all unit in range to your forward base";
                tags = new GeneralTags[2] { GeneralTags.Ability, GeneralTags.AoE };

                baseItemStats = new Modifier[4];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 150f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 40f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.AOE_Flat, 10f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 7f);

                maxStoredCast = 1;
                break;

            case ItemTypes.Ability_GiantLaser:
                itemName = "DeathRay";
                itemDescription = "After a delay, fire a devastating ray to decimate enemies.";
                tags = new GeneralTags[3] { GeneralTags.Ability, GeneralTags.Rail, GeneralTags.Damage };

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 300f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 40f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.Deploy_Delay_Flat, 3f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 180f);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.WeaponRange_Flat, 35f);

                maxStoredCast = 1;
                break;

            // This is the type the socket constructor builds for a count of 2.
            // Additional_Projectiles is a value modifier and is added into its itemValues slot
            // like the flat stats.
            case ItemTypes.Rocket_Assault:
                tags = new GeneralTags[5] { GeneralTags.Ability, GeneralTags.Ballistic, GeneralTags.Projectile, GeneralTags.Can_Chain, GeneralTags.Damage };
                itemName = "Rocket  Assault";
                itemDescription = "Unleash a wave of rockets";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.BallisticDMG_Flat, 60f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Additional_Projectiles, 2f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 180f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Value.WeaponRange_Flat, 20f);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 10f);

                maxStoredCast = 3;
                break;

            // Sets only cost and recharge, and leaves maxStoredCast unchanged. With no other
            // modifiers it compiles to cost 60 and coolDown 4.
            case ItemTypes.Drone_Swarm:
                tags = new GeneralTags[1] { GeneralTags.Ability };
                itemName = "Drone Swarm";
                itemDescription = "Unleash a swarm of deadly drones";

                baseItemStats = new Modifier[2];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 60f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 4f);
                break;

            case ItemTypes.Crush_Atk:
                tags = new GeneralTags[5] { GeneralTags.Ability, GeneralTags.Damage, GeneralTags.Rail, GeneralTags.Energy, GeneralTags.AoE };
                itemName = "Charge";
                itemDescription = "Boost Speed and deal rail and energy damage to nearby enemies";

                baseItemStats = new Modifier[5];

                baseItemStats[0] = new Modifier(Mod_Subclass_Value.ManaCost_Flat, 225f);
                baseItemStats[1] = new Modifier(Mod_Subclass_Value.Recharge_Flat, 25f);
                baseItemStats[2] = new Modifier(Mod_Subclass_Value.RailDMG_Flat, 20f);
                baseItemStats[3] = new Modifier(Mod_Subclass_Value.EnergyDMG_Flat, 20f);
                baseItemStats[4] = new Modifier(Mod_Subclass_Value.AOE_Flat, 4f);

                maxStoredCast = 1;
                break;

            // Logs the type and leaves tags, name, description and baseItemStats unchanged. On a
            // new item tags stays null, and the later Intersect calls in ItemCompile throw
            // ArgumentNullException on a null source.
            default:
                Debug.Log(itemType);
                Debug.Log("Error: unknown item tag and name");
                break;
        }
    }

    /// <summary>
    /// Rebuilds every stat from scratch in a fixed order. It resets the type defaults, starts new
    /// value and flag arrays, applies the perks and base stats, and, if the item can cast, takes an
    /// ability copy and applies the matching skills to it. It then applies tag-matched skills to
    /// the item arrays and derives cost, delay and coolDown. Modifier indices must be below 129 for
    /// values and below 65 for flags, or the array writes throw.
    /// </summary>
    public void ItemCompile()
    {
        // Runs first, so tags and baseItemStats always match the current itemType before any
        // modifiers are applied.
        AllocateTags();

        // Create the value and bool arrays, multiplier values start at 1

        itemValues = new float[129];

        // Counts down from 128 to 100 and sets those slots to 1, so that multiplying a slot by (1
        // + magnitude) leaves it unchanged until a modifier lands there. Lower slots keep 0 as a
        // base for addition.
        for(int i = itemValues.Length - 1; i > 99; i--)
        {
            itemValues[i] = 1f;
        }
        // A new flag array each compile, so every flag starts false and is turned on only by the
        // modifiers applied below.
        itemBools = new bool[65];

        // Combine all Modifiers from perk into 1

        List<ItemPerks> allPerks = posiSlots.Concat(negaSlots).ToList();
        // Perks come first and base stats second. Addition and multiplication are both
        // order-independent, so this order does not change the results.
        foreach (ItemPerks a in allPerks)
        {
            foreach (Modifier b in a.mods)
            {

                // modTrait picks the path. A false value means a numeric modifier using modifier
                // and magnitude. A true value means a flag modifier using modBool.
                if (!b.modTrait)
                {
                    // Indices below 99 add their magnitude. Higher indices multiply by (1 +
                    // magnitude), so two +0.1 modifiers on one scale slot give 1.1 × 1.1 = 1.21,
                    // not 1.2.
                    if ((int)b.modifier < 99)
                    {
                        itemValues[(int)b.modifier] += (float)b.magnitude;
                    }
                    else
                    {
                        itemValues[(int)b.modifier] *= 1f + (float)b.magnitude;
                    }
                }
                else
                {
                    
                    // This branch runs only when modTrait is true, so it can only ever set a flag
                    // to true.
                    itemBools[(int)b.modBool] = b.modTrait;
                }
            }
        }
        // An empty array skips the loop. Otherwise the base stats are applied with the same rules
        // as the perk modifiers.
        if (baseItemStats.Length > 0)
        {
            foreach (Modifier b in baseItemStats)
            {
                if (!b.modTrait)
                {
                    if ((int)b.modifier < 99)
                    {
                        itemValues[(int)b.modifier] += (float)b.magnitude;
                    }
                    else
                    {
                        itemValues[(int)b.modifier] *= 1f + (float)b.magnitude;
                    }
                }
                else
                {

                    itemBools[(int)b.modBool] = b.modTrait;
                }
            }
        }

        // Active skill modifier for Skill and Items

        for(int i = 57; i < 65; i++)
        {
            // Any one of the flags at indices 57 to 64 is enough to make the item castable.
            if(itemBools[i] == true)
            {
                canCast = true;
            }
        }

        // The ability arrays are made only for castable items, and before the prime skill pass, so
        // they hold perk and base totals without the prime skill bonuses.
        if (canCast == true)
        {
            itemAbilityValues = new float[129];

            for (int i = itemValues.Length - 1; i > 99; i--)
            {
                itemAbilityValues[i] = 1f;
            }

            itemAbilityBools = new bool[65];

            // Copies all 129 values and 65 flags, so the ability arrays start as an exact copy of
            // the item's perk and base totals.
            Array.Copy(itemValues, itemAbilityValues, 129);
            Array.Copy(itemBools, itemAbilityBools, 65);

            // Reads the skill list from the shared SPDatabase.current, so the results depend on
            // the skills held at call time.
            foreach (BaseSkillPoint a in SPDatabase.current.currentSkills)
            {
                foreach (Modifier b in a.mods)
                {

                    // A skill modifier applies if it shares any tag with the item or if its
                    // objTags include Ability. Ability-targeted modifiers therefore reach every
                    // castable item's ability arrays, whatever tags the item has. objTags must not
                    // be null, or both checks throw.
                    if (tags.Intersect(b.objTags).Any() || Array.Exists(b.objTags, x => x == GeneralTags.Ability))
                    {

                        // Uses the same add, multiply and flag rules as the perk pass, but writes
                        // only to the ability copies.
                        if (!b.modTrait)
                        {
                            if ((int)b.modifier < 99)
                            {
                                itemAbilityValues[(int)b.modifier] += (float)b.magnitude;
                            }
                            else
                            {
                                itemAbilityValues[(int)b.modifier] *= 1f + (float)b.magnitude;
                            }
                        }
                        else
                        {

                            itemAbilityBools[(int)b.modBool] = b.modTrait;
                        }
                    }
                }
            }
        }

        // Prime Modifier, 

        foreach (BaseSkillPoint a in SPDatabase.current.currentSkills)
        {
            foreach (Modifier b in a.mods)
            {

                // The prime pass needs a real tag overlap. An Ability-targeted modifier reaches
                // itemValues only when the item's own tags include Ability. Because the ability
                // copy was taken earlier, a modifier that passes both checks is applied once to
                // each array set, not twice.
                if (tags.Intersect(b.objTags).Any())
                {
                    if (!b.modTrait)
                    {
                        if ((int)b.modifier < 99)
                        {
                            // The same add and multiply rule as before, now writing to the item's
                            // own values, which feed the cost, delay and coolDown below.
                            itemValues[(int)b.modifier] += (float)b.magnitude;
                        }
                        else
                        {
                            itemValues[(int)b.modifier] *= 1f + (float)b.magnitude;
                        }
                    }
                    else
                    {

                        // Skill flags also switch on only. This pass runs after the canCast check,
                        // so a flag from 57 to 64 set here does not make the item castable during
                        // this compile.
                        itemBools[(int)b.modBool] = b.modTrait;
                    }
                }
            }
        }

        // Cost is the flat value, scaled by the additive percent and then by the compounded
        // multiplier. Flat 180, Percent 0.1 and Scale 1.2 give 180 × 1.1 × 1.2 = 237.6. A type with no
        // ManaCost_Flat costs 0.
        cost = itemValues[(int)Mod_Subclass_Value.ManaCost_Flat] * (1 + itemValues[(int)Mod_Subclass_Value.ManaCost_Percent]) * itemValues[(int)Mod_Subclass_Value.ManaCost_Scale];

        // Delay follows the same pattern as cost. Flat 6, Percent -0.5 and Scale 1 give 3.
        delay = itemValues[(int)Mod_Subclass_Value.Deploy_Delay_Flat] * (1 + itemValues[(int)Mod_Subclass_Value.Deploy_Delay_Percent]) * itemValues[(int)Mod_Subclass_Value.Deploy_Delay_Scale];

        // Cooldown is divided by its modifiers, so larger recharge bonuses shorten it. Flat 10,
        // Percent 0.25 and Scale 1 give 10 / 1.25 = 8. The divisor stays above 0 only while Recharge_Percent
        // is above -1.
        coolDown = itemValues[(int)Mod_Subclass_Value.Recharge_Flat] / ((1 + itemValues[(int)Mod_Subclass_Value.Recharge_Percent]) * itemValues[(int)Mod_Subclass_Value.Recharge_Scale]);
    }

    
}
