/*
 * Holds a rarity value and a minimum threat level for each item type, set once by a switch in the
 * constructor. Nearly every listed type gets rarity 20; Crush_Atk gets 12. Any ItemTypes value
 * missing from the switch keeps the defaults of 0 and 0.
 */
using UnityEngine;

public class ItemTypeStats
{
    public ItemTypes baseType;
    /// <summary>
    /// Set to 20 by every case except Crush_Atk, which uses 12.
    /// </summary>
    public float rarity;
    /// <summary>
    /// Threat value taken from the case for the given type; unlisted types keep 0.
    /// </summary>
    public int minimumThreatLevel;

    /// <summary>
    /// Only baseType is always set; the two stat fields depend on a case matching.
    /// </summary>
    public ItemTypeStats(ItemTypes types)
    {
        baseType = types;

        switch (types)
        {
            //UNITS
            case ItemTypes.Unit_V_BasicBallisticTank:
                rarity = 20f;
                minimumThreatLevel = 1;
                break;
            case ItemTypes.Unit_I_Minigun:
                rarity = 20f;
                minimumThreatLevel = 1;
                break;
            case ItemTypes.Unit_I_EnergyGun:
                rarity = 20f;
                minimumThreatLevel = 1;
                break;
            case ItemTypes.Unit_I_Infant:
                rarity = 20f;
                minimumThreatLevel = 3;
                break;
            case ItemTypes.Unit_V_Tank:
                rarity = 20f;
                minimumThreatLevel = 5;
                break;
            case ItemTypes.Unit_V_BasicRailTank:
                rarity = 20f;
                minimumThreatLevel = 7;
                break;
            case ItemTypes.Unit_V_BeamTank:
                rarity = 20f;
                minimumThreatLevel = 9;
                break;
            case ItemTypes.Unit_V_GroundBeamTank:
                rarity = 20f;
                minimumThreatLevel = 11;
                break;
            case ItemTypes.Unit_V_CutBeamTank:
                rarity = 20f;
                minimumThreatLevel = 13;
                break;
            case ItemTypes.Unit_V_MissleTank:
                rarity = 20f;
                minimumThreatLevel = 15;
                break;
            case ItemTypes.Unit_V_OrbTank:
                rarity = 20f;
                minimumThreatLevel = 17;
                break;
            case ItemTypes.Unit_V_FanTank:
                rarity = 20f;
                minimumThreatLevel = 19;
                break;
            case ItemTypes.Unit_V_MachineGunTank:
                rarity = 20f;
                minimumThreatLevel = 6;
                break;
            case ItemTypes.Unit_V_SpikeTank:
                rarity = 20f;
                minimumThreatLevel = 20;
                break;
            case ItemTypes.Unit_V_MinigunDroneTank:
                rarity = 20f;
                minimumThreatLevel = 20;
                break;
            //BUILDINGS
            case ItemTypes.Building_BeamTurret:
                rarity = 20f;
                minimumThreatLevel = 3;
                break;
            case ItemTypes.Building_CannonTurret:
                rarity = 20f;
                minimumThreatLevel = 4;
                break;
            case ItemTypes.Ability_Teleport:
                rarity = 20f;
                minimumThreatLevel = 5;
                break;          
            case ItemTypes.Building_CutbeamTurret:
                rarity = 20f;
                minimumThreatLevel = 13;
                break;
            case ItemTypes.Building_EnergyProjTurret:
                rarity = 20f;
                minimumThreatLevel = 5;
                break;
            case ItemTypes.Building_FanGunTurret:
                rarity = 20f;
                minimumThreatLevel = 16;
                break;
            case ItemTypes.Building_MachineGun:
                rarity = 20f;
                minimumThreatLevel = 11;
                break;
            case ItemTypes.Building_MissleTurret:
                rarity = 20f;
                minimumThreatLevel = 8;
                break;
            case ItemTypes.Building_RailTurret:
                rarity = 20f;
                minimumThreatLevel = 4;
                break;
            case ItemTypes.Building_SpikeTurret:
                rarity = 20f;
                minimumThreatLevel = 20;
                break;
            case ItemTypes.Building_MinigunDroneTurret:
                rarity = 20f;
                minimumThreatLevel = 20;
                break;
            //EnergyBall
            case ItemTypes.Energy_Ball_Turret:
                rarity = 20f;
                minimumThreatLevel = 18;
                break;
            //Abilities
            case ItemTypes.Rocket_Assault:
                rarity = 20f;
                minimumThreatLevel = 6;
                break;
            case ItemTypes.Ability_GiantLaser:
                rarity = 20f;
                minimumThreatLevel = 8;
                break;
            case ItemTypes.Oribital_Strike:
                rarity = 20f;
                minimumThreatLevel = 10;
                break;
            case ItemTypes.Crush_Atk:
                rarity = 12f;
                minimumThreatLevel = 6;
                break;
            //WEAPONS
            case ItemTypes.Weapon:
                rarity = 20f;
                minimumThreatLevel = 3;
                break;
            case ItemTypes.Weapon_CutBeamGun:
                rarity = 20f;
                minimumThreatLevel = 15;
                break;
            case ItemTypes.Weapon_FanGun:
                rarity = 20f;
                minimumThreatLevel = 17;
                break;
            case ItemTypes.Weapon_GroundBeam:
                rarity = 20f;
                minimumThreatLevel = 12;
                break;
            case ItemTypes.Weapon_MachineGun:
                rarity = 20f;
                minimumThreatLevel = 7;
                break;
            case ItemTypes.Weapon_MissleGun:
                rarity = 20f;
                minimumThreatLevel = 9;
                break;
            case ItemTypes.Weapon_OrbGun:
                rarity = 20f;
                minimumThreatLevel = 16;
                break;
            case ItemTypes.Weapon_Railgun:
                // The integer literal converts to 20f, the same value the other cases use.
                rarity = 20;
                minimumThreatLevel = 3;
                break;
            case ItemTypes.Weapon_TurretGun:
                rarity = 20f;
                minimumThreatLevel = 3;
                break;
            case ItemTypes.Weapon_SpikeGun:
                rarity = 20f;
                minimumThreatLevel = 20;
                break;
            case ItemTypes.Weapon_Drone_MiniGun:
                rarity = 20f;
                minimumThreatLevel = 20;
                break;
            //ARMOR
            case ItemTypes.Armor:
                rarity = 20f;
                minimumThreatLevel = 1;
                break;
            case ItemTypes.Armor_Armor:
                rarity = 20f;
                minimumThreatLevel = 1;
                break;
            case ItemTypes.Armor_Deflecctor:
                rarity = 20f;
                minimumThreatLevel = 1;
                break;
            case ItemTypes.Armor_Shield:
                rarity = 20f;
                minimumThreatLevel = 1;
                break;
        }
    }
}
