/*
 * Declares the game's shared enumerations in the global namespace: explosion effects, drop
 * behaviours and rewards, factions, maps and missions, win conditions and badges, stat, flag and
 * modifier keys, perks, items, UI panels, icons, sounds and tutorial records. Only Badge assigns a
 * value, so every other member's integer is its position from 0. Inserting, removing or reordering
 * a member shifts every member after it. Many enums end in END or End, which then equals the
 * number of members before it. Several enums list parallel groups in the same order, so one value
 * can be derived from another by arithmetic.
 */
using System;
using System.Text;

/// <summary>
/// Members take values 0 to 20, so END is 21. The shield-break entries come in runs of three per
/// faction: 11–13, 14–16 and 17–19.
/// </summary>
public enum Explosions
{
    Small_LaserImpact,
    Small_PurpleImpact,
    Small_ShotImpact,
    Med_ShotImpact,
    Med_Explosion,
    Small_BulletImpact,
    Big_Explosion,
    Med_Squared_Explosion,
    Med_Line_Explosion,
    Big_Squared_Explosion,
    Line_Explosion_4,
    Empire_ShieldBreak_0,
    Empire_ShieldBreak_1,
    Empire_ShieldBreak_2,
    Fed_ShieldBreak_0,
    Fed_ShieldBreak_1,
    Fed_ShieldBreak_2,
    Union_ShieldBreak_0,
    Union_ShieldBreak_1,
    Union_ShieldBreak_2,
    Detection_Blast0, END
    
}

#region Input Enums
  /// <summary>
  /// Values run from FocusFire (0) to None (5). An uninitialized field therefore holds FocusFire,
  /// not None.
  /// </summary>
  public enum DropHehavior
{
    FocusFire,ATKMove, BeaconRaid, HomeRaid,CommanderUnitRaid, None
}
/// <summary>
/// Members share positions with the first four RewardType members, so Decree_Betrayal and
/// Decree_of_Betrayal are both 1.
/// </summary>
public enum PickUpTypes
{
  Decree_Insight,Decree_Betrayal, Decree_Obedience,Decree_Chaos
}
/// <summary>
/// The four decrees are 0 to 3, Exp is 4, and the three item entries are 5 to 7.
/// </summary>
public enum RewardType
{
    Decree_of_Insight, Decree_of_Betrayal, Decree_of_Obedience, Decree_of_Chaos, Exp, Item_Rarity, Item_Command, Item_Max_Tier
}
/// <summary>
/// The Empire, Union, Federation order is repeated in ColorPresets and DialogueIcons, so an integer
/// cast between them keeps the faction, e.g. Union is 1 in all three.
/// </summary>
public enum Factions
{
    Empire, Union, Federation
}
/// <summary>
/// Values run 0 to 13. CampainMission follows the same order shifted down by one: Intro_Mission is
/// 1 while G_Intro is 2, and Trap is 12 while P_Trap is 13.
/// </summary>
public enum MapTypes
{
    Void, Menu, G_Intro, S_Scout, G_CAH,S_War,G_Obelisk,S_Escort,G_SupplyTruck,G_survival,S_SuperUnit,
    G_Basekill,S_Bosskill,P_Trap
}
/// <summary>
/// END is 13, the count of perk members before it.
/// </summary>
public enum MapUniquePerks
{
    Escort,Capture_and_Hold,Collect,Obelisk,Extra_Factory,Extra_Energy_Factory,Extra_Rail_Factory,Union_Presence,All_Out_War,Supply_Truck,Survival,Super_Unit,Invisible_Trap,END
}
/// <summary>
/// None is 0, so a default field holds no mission.
/// </summary>
public enum CampainMission
{
    None,
    Intro_Mission, Space_Mission,Sand_CAH_Mission, Space_AssaultMission, Sand_Oblisk_Mission, Space_Escort_Mission, Sand_SupplyTruck, Sand_Survial, Super_Unit, Kill_Base, Kill_Boss, Trap
}
/// <summary>
/// END is 9, and Kill_X_Stations, at 0, is the default value.
/// </summary>
public enum WinCondition
{
    Kill_X_Stations,
    Kill_Base,Kill_Boss,Escort,Collect_Zone, Obelisk, Capture_and_hold, Kill_SupplyTruck, Survival,
    END
}
/// <summary>
/// The first ten badges take 0 to 9. defaultOn sets 500, and the next eight continue from 501 to
/// 508, so End is 508 and not a count. Comparing against defaultOn separates the two groups, and
/// adding a member before defaultOn leaves the later values unchanged.
/// </summary>
public enum Badge
{
    Level_Complete,
    Multiple_Emergency_Escape, Have_Multiple_Relay, Kill_Multiple_Tower, Full_Activation,
    Activated_Defbase, Killed_Defbase, Killed_Boss, Mass_KillCount, Extra_ScoutLocation,
    defaultOn = 500, ForwardBase_Shield, No_Emergency_Escape,
    Bomb_none_Exploded, Bomb_all_Exploded, Have_No_Relay, Kill_No_Tower,Lost_no_Relay,End
}

/// <summary>
/// Values run 0 to 20, from Core to Manuel_Control. Unlike most enums here, it has no END member.
/// </summary>
public enum GeneralTags
{
    Core, Weapon, Hull, Vehicle, Ability, Deployment, Infantry, Building, Defense, Offense, Mobile,
    Stationary, Can_Aim, Projectile, Ballistic, Energy, Rail, Damage, Can_Chain, AoE,Manuel_Control
}
/// <summary>
/// Five projectile kinds take 0 to 4, then END is 5.
/// </summary>
public enum Projectiles {
    basic_projectile, homing_missle, Ground_Beam, Sustained_Orb, Spike_Projectile, END
}
/// <summary>
/// Each damage type has four entries in the same order: damage, status effectiveness, flat
/// penetration, percent penetration. Ballistic starts at 0, Energy at 4 and Rail at 8, so type
/// index × 4 + offset gives the member; for example, Energy percent penetration is 1 × 4 + 3 = 7.
/// </summary>
public enum Attack_Values
{
    Ballistic_DMG,
    Supression_Effectiveness,
    Ballistic_Penetration_Flat,
    Ballistic_Penetration_Percent,
    Energy_DMG,
    Immobilization_Effectiveness,
    Energy_Penetration_Flat,
    Energy_Penetration_Percent,
    Rail_DMG,
    Piercing_Effectiveness,
    Rail_Penetration_Flat,
    Rail_Penetration_Percent,
    /// <summary>
    /// DMG_Separator is 12. Every damage member lies below it and the weapon stats 13 to 17 lie
    /// above it, so inserting a member before it moves that boundary.
    /// </summary>
    DMG_Separator,
    Aim_Speed,
    Weapon_Range,
    Weapon_Recharge,
    Splash_Range,
    ChainTargets,
    END
};
/// <summary>
/// HP, ES and Mana come first as three maximums then three regens (0–5). The typed resist ratings
/// are 10–12 and the status resists 13–15, in the Ballistic, Energy, Rail order of Attack_Values.
/// END is 19.
/// </summary>
public enum Def_Values
{
    Max_HP,
    Max_ES,
    Max_Mana,
    HP_Regen,
    ES_Regen,
    Mana_Regen,
    Armor_Rating,
    Deflector_Rating,
    Deflector_Theshold,
    Deflector_Ratio,
    Ballistic_Resist_Rating,
    Energy_Resist_Rating,
    Rail_Resist_Rating,
    Supression_Resist,
    Immobilization_Resist,
    Piercing_Resist,
    DMG_Resist,
    Movement_Speed,
    Buff_Range,
END
}
/// <summary>
/// END is 14. Several names reappear in Mod_Subclass_Bool, but an integer cast matches values, not
/// names. OverCautions to Inspiring are 6 to 8 in both, yet Def_Bools.Valued is 9, where
/// Mod_Subclass_Bool has Beyond_Death.
/// </summary>
public enum Def_Bools
{
    AtkMove,
    Follow,
    FocusFire,
    Supressed,
    Immobilized,
    Piecered,
    OverCautions,
    Vengeful,
    Inspiring,
    Valued,
    Reckless,
    Agitation,
    Enrage,
    NeedToBeBuilt,
    END
}
/// <summary>
/// Entries 0 to 56 come before Ability_Separator at 57. The seven after it, including the Can_Cast_
/// entries, run 58 to 64, and END is 65.
/// </summary>
public enum Mod_Subclass_Bool
{
Additional_Ballistic_Turret,
Additional_Energy_Turret,
Additional_Weapon,
Additional_Hull,
Additional_Ability,
Additional_Deployment,
OverCautions,
Vengeful,
Inspiring,
Beyond_Death,
Valued,
Reckless,
Agitation,
Enrage,
Excited,
Feeble,
Critical_Overload,
Inconsistent_Structure,
Negligence,
Attentive,
Selective_Phasing,
Ethereal,
ChainAttack,
SplashDMG,
Reactive_Charge,
Dispersion_Plating,
Biased_Plating,
Automated_Refinement,
Gathering_Rust,
/// <summary>
/// The six pairwise conversions take 29 to 34, followed by the three Convert_to_ entries at 35 to
/// 37.
/// </summary>
Ballistic_to_Energy_Conversion,
Ballistic_to_Rail_Conversion,
Energy_to_Ballistic_Conversion,
Energy_to_Rail_Conversion,
Rail_to_Ballistic_Conversion,
Rail_to_Energy_Conversion,
Convert_to_Ballistic,
Convert_to_Energy,
Convert_to_Rail,
Attack_Move,
Focus_Fire,
DMG_on_Landing,
DMG_on_Contact,
Timed,
Ranged_Deployment,
Retailiztion_Targeting,
Full_Hp_DMG_to_Supression,
Full_Hp_DMG_to_Immobilization,
Full_Hp_DMG_to_Pierce,
Orbital_Recharge,
Partial_Shield,
Deploy_On_HP,
Weapon_On_HP,
Armor_On_Hp,
Ability_On_Hp,
Low_Hp_Defense,
Hp_Convert_DMG,
Follow,
/// <summary>
/// Adding, removing or moving members above this one changes its value and which members fall on
/// each side.
/// </summary>
Ability_Separator,
Can_Cast_DroneSwarm,
Can_Cast_CrushAtk,
Can_Cast_RocketBarrage,
Reactive_Move,
Slow_by_dmg,
Automatic_Weapon,
Automatic_Escape,
END
};
 /// <summary>
 /// Values 0 to 99 hold the flat, percent and recovery modifiers, ending with Multi at 99. The
 /// _Scale entries start at HP_Scale = 100 and run to Unit_LifeSpan_Scale = 128, and END is 129.
 /// The boundary at 100 holds only while exactly 100 members come before HP_Scale.
 /// </summary>
 public enum Mod_Subclass_Value
{
    /// <summary>
    /// HP (0–6) and Mana (7–13) follow the same seven-step pattern, so a Mana entry is its HP
    /// counterpart plus 7. ES (14–21) keeps the first six steps, then has two delay entries in
    /// place of a scale entry.
    /// </summary>
    HP_Flat,
    HP_Percent,
    HP_Recov_MaxPercent,
    HP_Recov_Flat,
    HP_Recov_LostPercent,
    HP_Recov_CurrentPercent,
    HP_Recov_PercentScale,
    Mana_Flat,
    Mana_Percent,
    Mana_Recov_MaxPercent,
    Mana_Recov_Flat,
    Mana_Recov_LostPercent,
    Mana_Recov_CurrentPercent,
    Mana_Recov_PercentScale,
    ES_Flat,
    ES_Percent,
    ES_Recov_MaxPercent,
    ES_Recov_Flat,
    ES_Recov_LostPercent,
    ES_Recov_CurrentPercent,
    ES_Recov_Delay_Flat,
    ES_Recov_Delay_Percent,
    Armor_Flat,
    Armor_Percent,
    PrimaryDefense_Percent,
    Reduced_DMG_Taken_Percent,
    /// <summary>
    /// The reactive entries, 26 to 34, come in threes per damage type in Ballistic, Energy, Rail
    /// order.
    /// </summary>
    Reactive_BallisticDMG_Flat,
    Reactive_BallisticDMG_Percent,
    Reactive_Suppression_Efficiency_Percent,
    Reactive_EnergyDMG_Flat,
    Reactive_EnergyDMG_Percent,
    Reactive_Immobilization_Efficiency_Percent,
    Reactive_RailDMG_Flat,
    Reactive_RailDMG_Percent,
    Reactive_Piercing_Efficiency_Percent,
    Reflect_Percent,
    DeflectorRating_Flat,
    DeflectorRating_Percent,
    DeflectorThreshold_Flat,
    DeflectorThreshold_Percent,
    BallisticDMG_Resist_Rating_Flat,
    BallisticDMG_Resist_Rating_Percent,
    BallisticDMG_Resist_Percent,
    EnergyDMG_Resist_Rating_Flat,
    EnergyDMG_Resist_Rating_Percent,
    EnergyDMG_Resist_Percent,
    RailDMG_Resist_Rating_Flat,
    RailDMG_Resist_Rating_Percent,
    RailDMG_Resist_Percent,
    Supression_Resist_Flat,
    Supression_Resist_Percent,
    Immobilization_Resist_Flat,
    Immobilization_Resist_Percent,
    Piercing_Resist_Flat,
    Piercing_Resist_Percent,
    MoveSpeed_Flat,
    MoveSpeed_Percent,
    WeaponRange_Flat,
    WeaponRange_Percent,
    FireRate_Flat,
    FireRate_Percent,
    Aim_Flat,
    Aim_Percent,
    BallisticDMG_Flat,
    BallisticDMG_Percent,
    EnergyDMG_Flat,
    EnergyDMG_Percent,
    RailDMG_Flat,
    RailDMG_Percent,
    DMG_Percent,
    AOE_Flat,
    AOE_Percent,
    Buff_Duration,
    Buff_Effect,
    Ballistic_Penetration_Flat,
    Ballistic_Penetration_Percent,
    Energy_Penetration_Flat,
    Energy_Penetration_Percent,
    Rail_Penetration_Flat,
    Rail_Penetration_Percent,
    Suppression_Efficiency_Flat,
    Suppression_Efficiency_Percent,
    Immobilization_Efficiency__Flat,
    Immobilization_Efficiency__Percent,
    Piercing_Efficiency_Flat,
    Piercing_Efficiency_Percent,
    DMG_Effect_Efficiency_Percent,
    ManaCost_Flat,
    ManaCost_Percent,
    Recharge_Flat,
    Recharge_Percent,
    Deploy_Delay_Flat,
    Deploy_Delay_Percent,
    Unit_LifeSpan_Flat,
    Unit_LifeSpan_Percent,
    Tension_When_Built,
    Additional_Chain_Targets,
    Additional_Projectiles,
    Splash_Range,
    Multi,
    HP_Scale,
    HP_Recov_Scale,
    Mana_Scale,
    Mana_Recov_Scale,
    ES_Scale,
    ES_Recov_Delay_Scale,
    Armor_Scale,
    DeflectorRating_Scale,
    DeflectorThreshold_Scale,
    DMG_Scale,
    MoveSpeed_Scale,
    WeaponRange_Scale,
    FireRate_Scale,
    Aim_Scale,
    BallisticDMG_Scale,
    EnergyDMG_Scale,
    RailDMG_Scale,
    AOE_Scale,
    Ballistic_Penetration_Scale,
    Energy_Penetration_Scale,
    Rail_Penetration_Scale,
    Suppression_Efficiency_Scale,
    Immobilization_Efficiency__Scale,
    Piercing_Efficiency_Scale,
    ManaCost_Scale,
    Recharge_Scale,
    Deploy_Delay_Scale, 
    Damage_Taken_Scale,
    Unit_LifeSpan_Scale,
    END
}
/// <summary>
/// END is 6. The six supply kinds appear in the same order in BuffIcon starting at 3, so SupplyType
/// + 3 gives the matching icon; for example, Damage 4 gives 7.
/// </summary>
public enum SupplyType
{
    Armor, Deflector, Shield, WeaponRange, Damage, FireRate,
    END
}
/// <summary>
/// Each pool has three entries, regen, max, current, in Hp, Shield, Power order. Pool index × 3 + 2
/// gives the current value; for example, Power is 2 × 3 + 2 = 8. End is 9.
/// </summary>
public enum DisplayValues
{
    Hp_Regen, Hp_Max, Hp, Shield_Regen, Shield_Max, Shield, Power_Regen, Power_Max, Power, End
}
/// <summary>
/// END is 32, and the Def_ entries occupy 22 to 31.
/// </summary>
public enum BPerks
{
    Spawn_on_Death, Attackwave_on_Death, Spawn_on_Activate,
    Ballistic_Conversion, Energy_Conversion, Rail_Conversion,
    Alarm_Station, Buff_DMG, Buff_HP, Buff_Move, Artiliary,
    Tension_accumulator, AtkWave_On_Kill, War_Factory,
    Energy_factory, Rail_Factory, Regeneration, Timed_Life,
    Producer,
    Ballistic_Defense, Energy_Defense, Rail_Defense,
    Def_Resist, Def_FireRate, Def_Damage, Def_Splash, Def_Status,
    Def_Reinforce, Def_MultiShot, Def_EnergyBurst, Def_RailCross, Def_RocketBarrage,
    END
}
/// <summary>
/// Kinds run 0 to 70 and END is 71. Entries are not grouped by prefix: Weapon_ members sit at 0 to
/// 3, 34 to 40, 44 and 45, so a prefix test must use the name, not a value range.
/// </summary>
public enum ItemTypes
{
    Weapon,
    Weapon_Drone_Railgun,
    Weapon_Railgun,
    Weapon_TurretGun,
    Armor,
    Unit_V_Tank,
    Unit_I_Infant,
    Unit_V_BasicBallisticTank,
    Oribital_Strike,
    Unit_V_BasicRailTank,
    Rocket_Assault,
    Crush_Atk,
    Drone_Swarm,
    Energy_Ball_Turret,
    Unit_V_BeamTank,
    Unit_V_OrbTank,
    Unit_V_GroundBeamTank,
    Unit_V_CutBeamTank,
    Unit_V_MissleTank,
    Unit_V_FanTank,
    Player_Basic_Station,
    Energy_Boss,
    Ballistic_Guaridan,
    Energy_Guaridan,
    Rail_Guaridan,
    Unit_V_MachineGunTank,
    Building_MissleTurret,
    Building_BeamTurret,
    Building_CannonTurret,
    Building_EnergyProjTurret,
    Building_CutbeamTurret,
    Building_FanGunTurret,
    Building_RailTurret,
    Building_MachineGun,
    Weapon_FanGun,
    Weapon_MissleGun,
    Weapon_OrbGun,
    Weapon_GroundBeam,
    Weapon_MachineGun,
    Weapon_BeamGun,
    Weapon_CutBeamGun,
    Armor_Armor,
    Armor_Shield,
    Armor_Deflecctor,
    Weapon_SpikeGun,
    Weapon_Drone_MiniGun,
    Unit_V_ObeliskSpawn,
    Ability_Teleport,
    Ability_GiantLaser,
    Unit_I_Minigun,
    Unit_I_EnergyGun,
    Unit_V_SpikeTank,
    Unit_V_MinigunDroneTank,
    Building_SpikeTurret,
    Building_MinigunDroneTurret,
    AI_Base,
    AI_Station,
    AI_SupplyTruck,
    GiantBallisticTank,
    SwarmLord,
    SpikeLord,
    BasicFortress,
    Bomb_EnergyBurst,
    Bomb_PowerZone,
    Bomb_RailCross,
    Bomb_RocketBarrage,
    Bomb_OrbitalStrike,
    Union_Commander,
    Forward_Base,
    Empire_Commander,
    Escort_Truck,
END
}
public enum Panels
{
    Audio,Graphic,Data,Quit
}
/// <summary>
/// Default is 0, so it is also the value of an uninitialized field.
/// </summary>
public enum CursorTypes
{
    Default, Attaking, Ability00,Deploy00
}
public enum DialogueIconSlots
{
    Left, Right
}
public enum DialogueIcons
{
    Empire_Normal,Union_Normal,Federation_Normal, None
}
public enum BuffType {positive,negative,mixed }
/// <summary>
/// None is last at 15, so the default value 0 is Supression.
/// </summary>
public enum BuffIcon
{
    Supression,Immobilization,Pierced,
    Armor,Deflector,Shield,
    WeaponRange,Damage,FireRate,All_Resist,MultiShot,Splash,
    Status_Effect_Efficiency,
    Health_Mana_Regen,Federation_PowerZone,None
}
public enum SmallAudio
{
    LackPower,LackHealth,DeployCD,AbilityCD,HostileIncoming,MarkTarget,NearDeath,Main_Obj_Complete
}
#endregion

public enum CamEffectTypes
{
    Ascii, Ascii_FadeOut
}
/// <summary>
/// None is 3, after the three faction colours.
/// </summary>
public enum ColorPresets
{
    Empire_Green, Union_Blue, Federation_Red, None
}
public enum DeathEffect
{
    Tank, Infantry, Building
}
public enum DebriType
{
    Small, Normal, Large
}
/// <summary>
/// END is 7, the number of tutorial records.
/// </summary>
public enum Records
{
    Supression_Tutorial,
    Immobolization_Tutorial,
    Piercing_Tutorial,
    Danger_Zone_Closeby_Tutorial,
    Danger_Zone_Enter_Tutorial,
    Command_Relay_Tutorial,
    Start_Tutorial,
    END
}
/// <summary>
/// Classes run 0 to 56, with the lowercase none at 57 as the last member. The default value 0 is
/// therefore HP, not none, and there is no END member.
/// </summary>
public enum PerkClass
{
    HP,
    HP_Regen,
    DMG,
    FR,
    MS,
    Aim_Speed,
    Weapon_range,
    Weapon_Target,
    Cost,
    Armor,
    ES,
    Deflector,
    Lifespan,
    Deploy_Delay,
    Penetration,
    Status_Effect,
    DMGMod_On_DMG_Taken,
    DMG_Taken_Mod_On_Full_HP,
    Delay_Death,
    Chain_atk,
    Splash_atk,
    Low_Hp_DMG_Mod,
    Low_Hp_DMGTaken_Mod,
    buff_immunity,
    Per_Atk_firerate,
    FireRateMod_Ondeath,
    DMG_ON_NearbyDeath,
    Unit_Behavior,
    Charge_Attacker,
    AOE_Dmg_Taken,
    Idle_buff,
    Ballistic_Resist,
    Energy_Resist,
    Rail_Resist,
    All_DMG_Resist,
    Suppression_Resist,
    Immob_Resist,
    Pierce_Resist,
    All_Status_Resist,
    DMG_Conversion,
    Extra_Factory,
    Energy_Factroy,
    Rail_Factory,
    Escort,
    Collect,
    Obelisk,
    MoveSPeed_OnDMG,
    Additional_Projectiles,
    SuperUnit,
    SupplyTruck,
    Survival,
    UnionPresence,
    AllOutWar,
    CaptureAndHold,
    AOE,
    Auto_Aim,
    Escape,
    none
}
