/*
 * Declares a turret building type with no behavior beyond Building.
 */
using UnityEngine;
public class BeamTurret : Building
{
	
}
