/*
 * Declares an energy-ball turret building type adding nothing to Building.
 */
using UnityEngine;
public class EnergyBallTurret : Building
{
	
}
