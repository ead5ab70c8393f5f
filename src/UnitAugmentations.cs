/*
 * Serializable data holders with no behavior: one groups four ability settings for a unit, the
 * other holds four decree reward counts.
 */
using UnityEngine;
using System;
using RTS;

#region Modifier

[System.Serializable]
public class UnitAugmentations
{
    public EnergyBurst energyBurst;
    public RailCross railCross;
    public RocketBarrage rocketBarrage;
    public PowerZone powerZone;
}

[System.Serializable]
public class DropRewards
{
    public int decreeInsight;
    public int decreeObedience;
    public int decreeBetrayal;
    public int decreeChaos;
}

#endregion
