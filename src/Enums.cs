/*
 * Enumerations shared across the game for AI wave and response events, animation modes and attack
 * flags. In AIEvents and Attack_Bools, END comes after the real members, so its value equals their
 * count.
 */
using UnityEngine;
using System.Xml.Serialization;

public enum AIEvents
{
    AttackWave_Core,
    AttackWave_Base,
    AttackWave_Beacon,
    AttackWave_Tide,
    AttackWave_Intercept,
    AttackWave_Fullforce,
    AttackWave_DefBaseForce,
    AttackWave_Normal,
    Extraction_wave_Normal,
    Bomb_Wave_Random,
    Escape_Response_Full,
    Escape_Response_Low,
    None,
    END
}
public enum AnimationType { Expand, Color_Fade, Alpha_Fade, P0_Fade, Scale_Fade };
public enum Attack_Bools
{
    MultiTarget,
    Player_Origin,
    Boss_Origin,
    Reflected,
    Contact,
    Chain,
    Splash,
    END,
}
