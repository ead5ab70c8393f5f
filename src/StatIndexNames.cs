// Second names for the indices of the unit stat arrays. Each one is the index of the _MAIN.cs enum
// member that the same formula uses elsewhere (WorldObject.UpdateValues, Weapons.UpdateValues).

// currentMod / baseMod, sized by Mod_Subclass_Value.
public static class Mod_Value
{
    /// <summary>
    /// Each constant is the integer value of the enum member it names, fixed at compile time, so
    /// currentMod[Mod_Value.HostMaxHP] reads the same slot as
    /// currentMod[(int)Mod_Subclass_Value.HP_Flat] and moves with it if the enum is reordered and
    /// rebuilt.
    /// </summary>
    public const int HostMaxHP = (int)Mod_Subclass_Value.HP_Flat;
    public const int MaxHP_Percent = (int)Mod_Subclass_Value.HP_Percent;
    public const int HostMaxHP_Mp = (int)Mod_Subclass_Value.HP_Scale;
    /// <summary>
    /// Despite the Div ending, this is the HP_Recov_MaxPercent slot, so a value written through
    /// MaxHP_Div is what code using that enum name reads as HP recovery.
    /// </summary>
    public const int MaxHP_Div = (int)Mod_Subclass_Value.HP_Recov_MaxPercent;
    public const int HostMaxES = (int)Mod_Subclass_Value.ES_Flat;
    public const int ESEhancement_Percent = (int)Mod_Subclass_Value.ES_Percent;
    public const int HostMaxES_Mp = (int)Mod_Subclass_Value.ES_Scale;
    public const int DefenceAllEhancement_Percent = (int)Mod_Subclass_Value.PrimaryDefense_Percent;
    public const int ARExtend = (int)Mod_Subclass_Value.Armor_Flat;
    public const int AREhancement_Percent = (int)Mod_Subclass_Value.Armor_Percent;
    public const int HostARMp = (int)Mod_Subclass_Value.Armor_Scale;
    public const int MaxDEFExtend = (int)Mod_Subclass_Value.DeflectorRating_Flat;
    public const int DEFEhancement_Percent = (int)Mod_Subclass_Value.DeflectorRating_Percent;
    public const int HostMaxDEFMp = (int)Mod_Subclass_Value.DeflectorRating_Scale;
    public const int DTExtend = (int)Mod_Subclass_Value.DeflectorThreshold_Flat;
    /// <summary>
    /// In the resist, reflect, thorn and Mp groups the Radio names map to Rail members; in the
    /// Reflection group further down they map to Piercing instead.
    /// </summary>
    public const int BallisticResistExtend = (int)Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat;
    public const int BallisticResistEnhancement_Percent = (int)Mod_Subclass_Value.BallisticDMG_Resist_Rating_Percent;
    public const int EnergyResistExtend = (int)Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat;
    public const int EnergyResistEnhancement_Percent = (int)Mod_Subclass_Value.EnergyDMG_Resist_Rating_Percent;
    public const int RadioResistExtend = (int)Mod_Subclass_Value.RailDMG_Resist_Rating_Flat;
    public const int RadioResistEnhancement_Percent = (int)Mod_Subclass_Value.RailDMG_Resist_Rating_Percent;
    /// <summary>
    /// These three Extend names index the enum's Percent resist slots for suppression,
    /// immobilization and piercing.
    /// </summary>
    public const int SupressionResistExtend = (int)Mod_Subclass_Value.Supression_Resist_Percent;
    public const int ImmobilizationResistExtend = (int)Mod_Subclass_Value.Immobilization_Resist_Percent;
    public const int PierceResistExtend = (int)Mod_Subclass_Value.Piercing_Resist_Percent;
    public const int SpecialReductionExtend = (int)Mod_Subclass_Value.Reduced_DMG_Taken_Percent;
    public const int MoveSpeedExtend = (int)Mod_Subclass_Value.MoveSpeed_Flat;
    public const int MoveSpeedEnhancement = (int)Mod_Subclass_Value.MoveSpeed_Percent;
    public const int MoveSpeedMp = (int)Mod_Subclass_Value.MoveSpeed_Scale;
    public const int BuffRangeExtend = (int)Mod_Subclass_Value.AOE_Flat;
    public const int BuffRangeEnhancement_Percent = (int)Mod_Subclass_Value.AOE_Percent;
    public const int BuffRangeMp = (int)Mod_Subclass_Value.AOE_Scale;
    /// <summary>
    /// Reflect names take the Reactive_ damage slots, while the Thron and Thorn names below take
    /// the plain BallisticDMG, EnergyDMG and RailDMG slots, so the two groups reach different enum
    /// members.
    /// </summary>
    public const int BallisticReflectExtend = (int)Mod_Subclass_Value.Reactive_BallisticDMG_Flat;
    public const int BallisticReflectEnhancement_Percent = (int)Mod_Subclass_Value.Reactive_BallisticDMG_Percent;
    public const int EnergyReflectExtend = (int)Mod_Subclass_Value.Reactive_EnergyDMG_Flat;
    public const int EnergyReflectEnhancement_Percent = (int)Mod_Subclass_Value.Reactive_EnergyDMG_Percent;
    public const int RadioReflectExtend = (int)Mod_Subclass_Value.Reactive_RailDMG_Flat;
    public const int RadioReflectEnhancement_Percent = (int)Mod_Subclass_Value.Reactive_RailDMG_Percent;
    public const int BallisticThronExtend = (int)Mod_Subclass_Value.BallisticDMG_Flat;
    public const int BallisticThronEnhancement_Percent = (int)Mod_Subclass_Value.BallisticDMG_Percent;
    public const int EnergyThronExtend = (int)Mod_Subclass_Value.EnergyDMG_Flat;
    public const int EnergyThronEnhancement_Percent = (int)Mod_Subclass_Value.EnergyDMG_Percent;
    public const int RadioThornExtend = (int)Mod_Subclass_Value.RailDMG_Flat;
    public const int RadioThornEnhancement_Percent = (int)Mod_Subclass_Value.RailDMG_Percent;
    /// <summary>
    /// OverallReflectBoost and ReflectEnhancementMP sit on the general DMG_Percent and DMG_Scale
    /// slots, and the three ReflectMp names on the per-type DMG_Scale slots, not on Reactive ones.
    /// </summary>
    public const int OverallReflectBoost = (int)Mod_Subclass_Value.DMG_Percent;
    public const int ReflectEnhancementMP = (int)Mod_Subclass_Value.DMG_Scale;
    public const int BallisticReflectMp = (int)Mod_Subclass_Value.BallisticDMG_Scale;
    public const int EnergyReflectMp = (int)Mod_Subclass_Value.EnergyDMG_Scale;
    public const int RadioReflectMp = (int)Mod_Subclass_Value.RailDMG_Scale;
    /// <summary>
    /// In the Reflection group the Extend names take the Reactive Efficiency_Percent slots, the
    /// Percent_Mod names take the plain Efficiency_Percent slots and the Mp names take the
    /// Efficiency_Scale slots; Ballistic, Energy and Radio here stand for Suppression,
    /// Immobilization and Piercing.
    /// </summary>
    public const int BallisticReflectionExtend = (int)Mod_Subclass_Value.Reactive_Suppression_Efficiency_Percent;
    public const int EnergyReflectionExtend = (int)Mod_Subclass_Value.Reactive_Immobilization_Efficiency_Percent;
    public const int RadioReflectionExtend = (int)Mod_Subclass_Value.Reactive_Piercing_Efficiency_Percent;
    public const int BallisticReflectionPercent_Mod = (int)Mod_Subclass_Value.Suppression_Efficiency_Percent;
    /// <summary>
    /// The double underscore is part of the enum member's own name,
    /// Immobilization_Efficiency__Percent, and has to match it for this line to compile.
    /// </summary>
    public const int EnergyReflectionPercent_Mod = (int)Mod_Subclass_Value.Immobilization_Efficiency__Percent;
    public const int RadioReflectionPercent_Mod = (int)Mod_Subclass_Value.Piercing_Efficiency_Percent;
    public const int ThronAllReflectionExtend = (int)Mod_Subclass_Value.DMG_Effect_Efficiency_Percent;
    public const int BallisticReflectionMp = (int)Mod_Subclass_Value.Suppression_Efficiency_Scale;
    public const int EnergyReflectionMp = (int)Mod_Subclass_Value.Immobilization_Efficiency__Scale;
    public const int RadioReflectionMp = (int)Mod_Subclass_Value.Piercing_Efficiency_Scale;
    public const int MpMaxExtend = (int)Mod_Subclass_Value.Mana_Flat;
    public const int MpExpand_Percent = (int)Mod_Subclass_Value.Mana_Percent;
    public const int HostMpMax_Mp = (int)Mod_Subclass_Value.Mana_Scale;
    public const int MpIdleRecovery = (int)Mod_Subclass_Value.Mana_Recov_Flat;
    public const int MpTotalRecovery_Percent = (int)Mod_Subclass_Value.Mana_Recov_MaxPercent;
    public const int MpCurrentRecovery_Percent = (int)Mod_Subclass_Value.Mana_Recov_CurrentPercent;
    public const int MpScarcityRecovery_Percent = (int)Mod_Subclass_Value.Mana_Recov_LostPercent;
    /// <summary>
    /// The two regen names differ only in which scale slot they reach: Mana_Recov_PercentScale
    /// here, Mana_Recov_Scale on the next line.
    /// </summary>
    public const int MpRegenExtend = (int)Mod_Subclass_Value.Mana_Recov_PercentScale;
    public const int HostMpRegen_Mp = (int)Mod_Subclass_Value.Mana_Recov_Scale;
}

// currentDef, sized by Def_Values.
public static class Def
{
    /// <summary>
    /// These are indices into the array sized by Def_Values; Def.HP and Def.ES equal SPUnit.HPMax
    /// and SPUnit.ESMax further down, since both pairs come from Max_HP and Max_ES.
    /// </summary>
    public const int HP = (int)Def_Values.Max_HP;
    public const int ES = (int)Def_Values.Max_ES;
    public const int Max_MP = (int)Def_Values.Max_Mana;
    public const int HP_RGen = (int)Def_Values.HP_Regen;
    public const int MP_RGen = (int)Def_Values.Mana_Regen;
    public const int AR = (int)Def_Values.Armor_Rating;
    public const int DEF = (int)Def_Values.Deflector_Rating;
    public const int DT = (int)Def_Values.Deflector_Theshold;
    /// <summary>
    /// AR_Curve reads the Deflector_Ratio slot, not Armor_Rating, which is AR.
    /// </summary>
    public const int AR_Curve = (int)Def_Values.Deflector_Ratio;
    public const int BRS = (int)Def_Values.Ballistic_Resist_Rating;
    public const int ERS = (int)Def_Values.Energy_Resist_Rating;
    public const int RRS = (int)Def_Values.Rail_Resist_Rating;
    public const int SRS = (int)Def_Values.Supression_Resist;
    public const int IRS = (int)Def_Values.Immobilization_Resist;
    public const int PRS = (int)Def_Values.Piercing_Resist;
    public const int Special_Effect_Reduction = (int)Def_Values.DMG_Resist;
    public const int Move_Speed = (int)Def_Values.Movement_Speed;
    /// <summary>
    /// Def.Buff_Radius is a Def_Values index (Buff_Range), while Offn.Buff_Radius and
    /// Attk.Buff_Radius are Attack_Values indices, so the same name gives numbers for different
    /// arrays.
    /// </summary>
    public const int Buff_Radius = (int)Def_Values.Buff_Range;
}

// currentOffense and other damage arrays, sized by Attack_Values.
public static class Offn
{
    public const int DMG_Vs_Anyone = (int)Attack_Values.Energy_DMG;
    public const int Attack_Range = (int)Attack_Values.Weapon_Range;
    public const int Buff_Radius = (int)Attack_Values.Splash_Range;
}

public static class Attk
{
    /// <summary>
    /// Both this and Offn.Buff_Radius come from Splash_Range, so they are the same number.
    /// </summary>
    public const int Buff_Radius = (int)Attack_Values.Splash_Range;
}

// currentBool / baseBool / combinedArmorBool, sized by Mod_Subclass_Bool.
public static class Mod_Bool
{
    public const int aware = (int)Mod_Subclass_Bool.Focus_Fire;
    public const int aggressive = (int)Mod_Subclass_Bool.Attack_Move;
    public const int dropDefenceCalculateDMG = (int)Mod_Subclass_Bool.DMG_on_Landing;
    public const int crushArea = (int)Mod_Subclass_Bool.DMG_on_Contact;
    public const int aoeEnergyShieldRecharge = (int)Mod_Subclass_Bool.Orbital_Recharge;
    public const int convertPowerToHP = (int)Mod_Subclass_Bool.Weapon_On_HP;
    public const int convertArmorPowerToHP = (int)Mod_Subclass_Bool.Armor_On_Hp;
    public const int convertHPToDMG = (int)Mod_Subclass_Bool.Hp_Convert_DMG;
    public const int shouldEscape = (int)Mod_Subclass_Bool.Automatic_Escape;
}

public static class Def_Tags
{
    public const string Player = "Player";
}

public static class Location
{
    public const CampainMission Sicarius = CampainMission.Space_Mission;
}

/// <summary>
/// These enums take their member values from the stat enums, so casting one to int, for example
/// (int)Defense.Thrust, gives the Movement_Speed index and can index the same arrays as the source
/// enum.
/// </summary>
public enum Defense
{
    Thrust = Def_Values.Movement_Speed
}
public enum Ability
{
    Chain = Mod_Subclass_Bool.ChainAttack,
    SplashDmg = Mod_Subclass_Bool.SplashDMG
}
public enum Offense
{
    thrRange = Attack_Values.Weapon_Range
}
public enum SPUB
{
    ShowTimer = Mod_Subclass_Bool.Timed
}
public enum SPUnit
{
    HPMax = Def_Values.Max_HP,
    ESMax = Def_Values.Max_ES
}
public enum modOf
{
    /// <summary>
    /// modOf mixes Attack_Values and Mod_Subclass_Bool members, so a modOf number only makes sense
    /// against the array of the enum it came from, and two members of different origin can hold the
    /// same number.
    /// </summary>
    range = Attack_Values.Weapon_Range,
    offSpd = Attack_Values.Weapon_Recharge,
    chain = Mod_Subclass_Bool.ChainAttack,
    splash = Mod_Subclass_Bool.SplashDMG
}

public static class Enums
{
    public enum UpgradeTypesBool
    {
        /// <summary>
        /// railChain and spikeChain carry one value, so ToString on either returns just one of the
        /// two names, and a switch cannot list both as separate cases.
        /// </summary>
        railChain = Mod_Subclass_Bool.ChainAttack,
        spikeChain = Mod_Subclass_Bool.ChainAttack,
        railGunSplash = Mod_Subclass_Bool.SplashDMG
    }
    public enum UpgradeTypesMod
    {
        /// <summary>
        /// As with the bool upgrades, railGunChainCount and spikeChainCount are one value,
        /// Additional_Chain_Targets.
        /// </summary>
        railGunChainCount = Mod_Subclass_Value.Additional_Chain_Targets,
        spikeChainCount = Mod_Subclass_Value.Additional_Chain_Targets,
        spikeMoreProjectile = Mod_Subclass_Value.Additional_Projectiles
    }
    public enum UpgradeTypesOffense
    {
        FireRate = Attack_Values.Weapon_Recharge,
        Range = Attack_Values.Weapon_Range
    }
}
