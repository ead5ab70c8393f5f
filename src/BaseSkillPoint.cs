/*
 * Serializable record of a skill point's text, ID, connected points, modifiers and two flags, both
 * false by default.
 */
using UnityEngine;
using System;

[System.Serializable]
public partial class BaseSkillPoint {
	 public string name;
	 public string description;
	 public int skillPointID;
	 public int[] connectedPoints;
	 public Modifier[] mods;
	 public bool keynote = false;
	 public bool notable = false;
	}
