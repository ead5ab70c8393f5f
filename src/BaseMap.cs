/*
 * Rebuilds a map's modifier totals from its positive and then its negative perk slots.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

[System.Serializable]
public class BaseMap
{
	public string mapName;
	public string mapDescription;
	public MapTypes mapType;
	public float[] mapValues;
	public bool[] mapBools;
	public int threatLevel;
	public bool[] missionPresets;
	public float totalRarityMod;
	public float totalQuantityMod;
	public float totalCommandMod;
	public List<MapPerks> mapPerks = new List<MapPerks>();
	public List<MapPerks> existingPerks = new List<MapPerks>();
	public CampainMission campain;
	public bool map;
	public List<MapPerks> posiSlots = new List<MapPerks>();
	public List<MapPerks> negaSlots = new List<MapPerks>();
	
	public void MapCompile()
	{
		// Indices 100 to 128 start at 1, because the loop stops above 99, so they can act as
		// multipliers.
		mapValues = new float[129];
		for(int i = mapValues.Length - 1; i > 99; i --)
		{
			mapValues[i] = 1;
		}
		mapBools = new bool[65];
		missionPresets = new bool[13];
		totalRarityMod = 0;
		totalQuantityMod = 0;
		totalCommandMod = 0;
		
		List<MapPerks> revisedComposition = posiSlots.Concat(negaSlots).ToList();
		foreach(MapPerks mp in revisedComposition)
		{
			foreach(Modifier m in mp.mods)
			{
				if(!m.modTrait)
				{
					// Below 99 a perk adds its magnitude; otherwise the value is multiplied, and
					// this compounds, so two +0.2 perks on index 110 give 1 * 1.2 * 1.2 = 1.44.
					if((int)m.modifier < 99)
					{
						mapValues[(int)m.modifier] += m.magnitude;
					}
					else
					{
						mapValues[(int)m.modifier] *= 1 + m.magnitude;
					}
				}
				else
				{
					mapBools[(int)m.modBool] = m.modTrait;
				}
			}
			// Unique perks also switch on their mission preset, and every perk adds its rarity,
			// quantity and command mods to the totals.
			if(mp.uniquePerk)
			{
				missionPresets[(int)mp.mapUniquePerk] = true;
			}
			totalRarityMod += mp.rarityMod;
			totalQuantityMod += mp.quantityMod;
			totalCommandMod += mp.commandMod;
		}
	}
}
