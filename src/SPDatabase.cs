/*
 * Holds the player's persistent state for the whole game as a single scene object: inventory,
 * equipped slots, skills, decrees, experience, badges and settings. Awake fills lookup caches and
 * Start allocates empty equipment slots, so both must run before StartGame, which loads a Base64
 * BinaryFormatter save from PlayerPrefs or builds a starter loadout, then loads a scene
 * asynchronously. UpdateEmpty and HullCombinedCompile fold skill and armor modifiers into float
 * and bool arrays, where indices below 99 add and indices 100–128 multiply. They are re-run after
 * every load because their results are not saved. AwardExp turns mission results into experience,
 * recomputes the level and saves.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using UnityEngine.UI;
using System.Xml.Serialization;
using System.Linq;
using System;

[System.Serializable]
public class SPDatabase: MonoBehaviour
{
	
	//Singleton
	public static SPDatabase current;
	//Sprites
	public Sprite confirmImage, recycleImage, insight, betray, obedience, chaos, star, nothing;
	public Texture2D abilityTarget, deployTarget, weaponCooldown;
	public Sprite[] icons;
	public List<IconStore> iconList = new List<IconStore> ();
	//Items
	public List<BaseItem> items = new List<BaseItem> ();
	/// <summary>
	/// Start allocates three weapon, armor and ability slots and four deploy slots. FreshStart puts
	/// entries of items into index 0, so a slot and the list share the same object.
	/// </summary>
	public BaseItem[] weapon;
	public BaseItem[] armor, deploy, ability;
	//Decree
	public int decreeInsight = 20, decreeBetrayal = 20, decreeObedience = 20, decreeChaos = 20;
    //Danger
    public int dangerLevel;
	//Player Skills
	public List<BaseSkillPoint> currentSkills = new List<BaseSkillPoint> ();
	//Skills
	public float[] basicAbilityMod, basicDeployMod, combinedArmorMod, basicBuildingMod;
	/// <summary>
	/// Each bool array has 65 entries indexed by Mod_Subclass_Bool. Trait modifiers only ever set
	/// entries to true.
	/// </summary>
	public bool[] basicAbilityBool, basicDeployBool, combinedArmorBool, basicBuildingBool;
	//CurrentMission
	public bool[] record;
	//ItemSlots
	public int maxSlot, maxAbility, maxDeploy, maxArmor, maxWeapon;
	public CampainMission currentMission;
	public bool generateLoot;
	//PlayerExperience
	public float playerExp;
	public int playerLevel;
	public float currentLevelExp;
	public CampainMission campainProgress;
	/// <summary>
	/// Awake sizes this to seven entries.
	/// </summary>
	public bool[] voidBool;
	//Audio
	public float musicV = 0.5f, soundV = 1f;
	//Icons
	public Sprite[] buffIcon;
	//Buffs
	public float[] voidBaseMod;
	/// <summary>
	/// Awake gives voidBaseMod and voidBaseBool the same neutral layout as the skill arrays: 129
	/// floats with 100–128 at 1, and 65 false bools.
	/// </summary>
	public bool[] voidBaseBool;
	//Unlock
	public bool unlocked;
	public int[] decreesPickUp = new int[4];
	//level Loader
	public AsyncOperation async;


	//PlayerSettings
	public PlayerSetting playerSetting;

	public GameObject inputManager;

	//Cache
	[HideInInspector]
	public string[] timerCashe = new string[10000];
	/// <summary>
	/// Index i holds i.ToString() for 0 to 99999, so callers can index instead of formatting.
	/// </summary>
	[HideInInspector]
	public string[] intCashe = new string[100000];
	/// <summary>
	/// Index i holds a WaitForSeconds of i*0.01 seconds; for example, index 150 waits 1.5 s.
	/// </summary>
	[HideInInspector]
	public WaitForSeconds[] waitCaches = new WaitForSeconds[100000];

	void Awake()
	{
		// The last instance to wake becomes the shared instance.
		current = this;
		voidBool = new bool[7];
		// Multiplying a 0–255 value by this maps it into 0–1.
		inverse255 = (1f/255f);
		voidBaseMod = new float[129];
		// Only indices 100–128 start at 1 so multiplicative modifiers begin neutral; indices 0–99
		// start at 0 for additive ones.
		for (int i = voidBaseMod.Length-1; i > 99; i--)
		{
			voidBaseMod[i] = 1f;
		}
		voidBaseBool = new bool[65];
		// Index i holds i*0.01 formatted to two decimals; for example, index 1234 gives "12.34",
		// covering 0.00 to 99.99.
		for (int i = 0; i < timerCashe.Length; i++)
		{
			timerCashe[i] = (i*0.01f).ToString("F2");
		}
		for (int i = 0; i < waitCaches.Length; i++)
		{
			waitCaches[i] = new WaitForSeconds(i*0.01f);
		}
		for (int i = 0; i < intCashe.Length; i++)
		{
			intCashe[i] = i.ToString();
		}
		Cursor.visible = false;
	}

	void Start () 
	{
		// Placeholder items keep every slot non-null; HullCombinedCompile reads baseItemStats on
		// each armor entry, including empty ones.
		deploy = new BaseItem[4];
		deploy[0] = new BaseItem ();
		deploy[1] = new BaseItem ();
		deploy[2] = new BaseItem ();
		deploy[3] = new BaseItem ();
		armor = new BaseItem[3];
		armor[0] = new BaseItem ();
		armor[1] = new BaseItem ();
		armor[2] = new BaseItem ();
		ability = new BaseItem[3];
		ability[0] = new BaseItem ();
		ability[1] = new BaseItem ();
		ability[2] = new BaseItem ();
		weapon = new BaseItem[3];
		weapon[0] = new BaseItem ();
		weapon[1] = new BaseItem ();
		weapon[2] = new BaseItem ();
		// The loaders copy into this array element by element, so it must exist before loading and
		// a saved record longer than seven entries cannot fit.
		record = new bool[7];
		// Lowers the priority of the asynchronous scene loads started later.
		Application.backgroundLoadingPriority = ThreadPriority.Low;
	}

	/// <summary>
	/// Depends on Start having created record and the slot arrays, since both paths write into
	/// them.
	/// </summary>
	public void StartGame ()
	{
		if (!Load())
		{
			FreshStart ();
		}
		else
		{
			// Maps the setting 0–3 to 0, 2, 4 or 8 MSAA samples; any other value leaves the
			// current quality setting untouched.
			switch(playerSetting.aa)
			{
				case 0:
					QualitySettings.antiAliasing = 0;
					break;
				case 1:
					QualitySettings.antiAliasing = 2;
					break;
				case 2:
					QualitySettings.antiAliasing = 4;
					break;
				case 3:
					QualitySettings.antiAliasing = 8;
					break;
			}
			// Values 0–3 pass straight through; each step halves texture resolution, and other
			// values are ignored.
			switch(playerSetting.textureLimit)
			{
				case 0:
					QualitySettings.masterTextureLimit = 0;
					break;
				case 1:
					QualitySettings.masterTextureLimit = 1;
					break;
				case 2:
					QualitySettings.masterTextureLimit = 2;
					break;
				case 3:
					QualitySettings.masterTextureLimit = 3;
					break;
			}
			// A returning player goes to scene 1, a fresh start to scene 2; the operation is kept
			// so progress can be checked elsewhere.
			async = Application.LoadLevelAsync(1);
		}
	}

	void FreshStart()
	{
		// Later lines refer to these four starter items by their position in items, so the add
		// order matters.
		items.Add (new BaseItem (4));
		items.Add (new BaseItem (2));
		items.Add (new BaseItem (3));
		items.Add (new BaseItem (5));
		items[0].posiSlots.Add (new ItemPerks (306));
		items[0].posiSlots.Add (new ItemPerks (54));
		items[0].negaSlots.Add (new ItemPerks (5));
		items[0].negaSlots.Add (new ItemPerks (5));
		items[0].ItemCompile ();
		items[0].slotLinked = true;
		items[0].linkedSlot = 1;
		items[0].equipLinked = true;
		items[0].linkedEquip = 0;
		// The slot and items[0] are the same object, so changes made through either are seen by
		// both.
		deploy[0] = items[0];
		items[1].ItemCompile ();
		items[1].slotLinked = true;
		items[1].linkedSlot = 2;
		items[1].equipLinked = true;
		items[1].linkedEquip = 0;
		ability[0] = items[1];
		items[2].ItemCompile ();
		items[2].slotLinked = true;
		items[2].linkedSlot = 3;
		items[2].equipLinked = true;
		items[2].linkedEquip = 0;
		weapon[0] = items[2];
		items[3].posiSlots.Add (new ItemPerks (358));
		items[3].negaSlots.Add (new ItemPerks (9));
		items[3].ItemCompile ();
		items[3].slotLinked = true;
		items[3].linkedSlot = 0;
		items[3].equipLinked = true;
		items[3].linkedEquip = 0;
		armor[0] = items[3];
		// Armor must be placed before this call. currentSkills is empty here, so UpdateEmpty
		// yields neutral arrays and slot caps of 1, 2, 1 and 1.
		HullCombinedCompile ();
		UpdateEmpty ();
		currentMission = CampainMission.Intro_Mission;
		// Requires GameManager.current to exist already.
		GameManager.current.missionPresets = new bool[13];
        // Starts with 508 zeroed badge entries.
        playerBadges= new int[508];
        // With playerExp at 0 this gives level 1 and 0 experience in the level.
        CompilePlayerLevel(false);
		async = Application.LoadLevelAsync(2);
	}

	/// <summary>
	/// Rebuilds the ability, deployment and building arrays from every skill modifier, then
	/// recounts slot limits. It must be re-run after currentSkills changes.
	/// </summary>
	public void UpdateEmpty()
	{
		basicAbilityMod = new float[129];
		for (int i = basicAbilityMod.Length-1; i > 99; i--)
		{
			basicAbilityMod[i] = 1f;
		}
		basicAbilityBool = new bool[65];
		foreach (BaseSkillPoint go in currentSkills)
		{
			foreach (Modifier mod in go.mods)
			{
				// Tags are checked separately for each array, so a modifier with several tags is
				// applied to each matching array.
				if (Array.Exists(mod.objTags, element => element == GeneralTags.Ability))
				{
					if (!mod.modTrait)
					{
						// For example, magnitude 0.2 at index 5 adds 0.2. At index 110 it
						// multiplies 1.0 to 1.2, and a second such modifier gives 1.44.
						if((int) mod.modifier < 99)
						{
							basicAbilityMod[(int) mod.modifier] += mod.magnitude;
						}
						else
						{
							basicAbilityMod[(int) mod.modifier] *= (1f+mod.magnitude);
						}
					}
					else
					{
						// modTrait is true on this branch, so entries are only ever switched on,
						// never off.
						basicAbilityBool[(int) mod.modBool] = mod.modTrait;
					}
				}
			}
		}
		basicDeployMod = new float[129];
		for (int i = basicDeployMod.Length-1; i > 99; i--)
		{
			basicDeployMod[i] = 1f;
		}
		basicDeployBool = new bool[65];
		foreach (BaseSkillPoint go in currentSkills)
		{
			foreach (Modifier mod in go.mods)
			{
				if (Array.Exists(mod.objTags, element => element == GeneralTags.Deployment))
				{
					if (!mod.modTrait)
					{
						if((int) mod.modifier < 99)
						{
							basicDeployMod[(int) mod.modifier] += mod.magnitude;
						}
						else
						{
							basicDeployMod[(int) mod.modifier] *= (1f+mod.magnitude);
						}
					}
					else
					{
						basicDeployBool[(int) mod.modBool] = mod.modTrait;
					}
				}
			}
		}
		basicBuildingMod = new float[129];
		for (int i = basicBuildingMod.Length-1; i > 99; i--)
		{
			basicBuildingMod[i] = 1f;
		}
		basicBuildingBool = new bool[65];
		foreach (BaseSkillPoint go in currentSkills)
		{
			foreach (Modifier mod in go.mods)
			{
				if (Array.Exists(mod.objTags, element => element == GeneralTags.Building))
				{
					if (!mod.modTrait)
					{
						if((int) mod.modifier < 99)
						{
							basicBuildingMod[(int) mod.modifier] += mod.magnitude;
						}
						else
						{
							basicBuildingMod[(int) mod.modifier] *= (1f+mod.magnitude);
						}
					}
					else
					{
						basicBuildingBool[(int) mod.modBool] = mod.modTrait;
					}
				}
			}
		}
		// Base slot caps. Every trait modifier naming an extra slot adds one, whatever its tags.
		maxAbility = 1;
		maxDeploy = 2;
		maxArmor = 1;
		maxWeapon = 1;
		foreach (BaseSkillPoint go in currentSkills)
		{
			foreach (Modifier mod in go.mods)
			{
				if (mod.modTrait)
				{
					if (mod.modBool == Mod_Subclass_Bool.Additional_Weapon)
					{
						maxWeapon += 1;
					}
					if (mod.modBool == Mod_Subclass_Bool.Additional_Hull)
					{
						maxArmor += 1;
					}
					if (mod.modBool == Mod_Subclass_Bool.Additional_Ability)
					{
						maxAbility += 1;
					}
					if (mod.modBool == Mod_Subclass_Bool.Additional_Deployment)
					{
						maxDeploy += 1;
					}
				}
			}
		}
	}

    /// <summary>
    /// Combines perks and base stats of every armor slot with skill modifiers tagged Core or Hull
    /// into combinedArmorMod and combinedArmorBool. It must be re-run after armor or skills change.
    /// </summary>
    public void HullCombinedCompile()
    {
        combinedArmorMod = new float[129];
        for (int i = combinedArmorMod.Length - 1; i > 99; i--)
        {
            combinedArmorMod[i] = 1f;
        }
        combinedArmorBool = new bool[65];
        foreach (BaseItem item in armor)
        {
            // item.item gates only the perk slots; baseItemStats is read for every entry.
            if (item.item)
            {
                var combinedslots = item.posiSlots.Concat(item.negaSlots).ToList();
                foreach (ItemPerks slot in combinedslots)
                {
                    foreach (Modifier mod in slot.mods)
                    {
                        if (!mod.modTrait)
                        {
                            if ((int)mod.modifier < 99)
                            {
                                combinedArmorMod[(int)mod.modifier] += mod.magnitude;
                            }
                            else
                            {
                                combinedArmorMod[(int)mod.modifier] *= (1f + mod.magnitude);
                            }
                        }
                        else
                        {
                            combinedArmorBool[(int)mod.modBool] = mod.modTrait;
                        }
                    }
                }
            }
            if (item.baseItemStats.Length > 0)
            {
                foreach (Modifier mod in item.baseItemStats)
                {
                    if (!mod.modTrait)
                    {
                        if ((int)mod.modifier < 99)
                        {
                            combinedArmorMod[(int)mod.modifier] += mod.magnitude;
                        }
                        else
                        {
                            combinedArmorMod[(int)mod.modifier] *= (1f + mod.magnitude);
                        }
                    }
                    else
                    {
                        combinedArmorBool[(int)mod.modBool] = mod.modTrait;
                    }
                }
            }
        }
        foreach (BaseSkillPoint go in currentSkills)
        {
            foreach (Modifier mod in go.mods)
            {
                GeneralTags[] tagslist = { GeneralTags.Core, GeneralTags.Hull };
                // A modifier tagged both Core and Hull still matches once, so it is applied once.
                if (tagslist.Intersect(mod.objTags).Any())
                {
                    if (!mod.modTrait)
                    {
                        if ((int)mod.modifier < 99)
                        {
                            combinedArmorMod[(int)mod.modifier] += mod.magnitude;
                        }
                        else
                        {
                            combinedArmorMod[(int)mod.modifier] *= (1f + mod.magnitude);
                        }
                    }
                    else
                    {
                        combinedArmorBool[(int)mod.modBool] = mod.modTrait;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each level n costs n*100 experience. With 350: subtract 100 to reach level 2 with 250, then
    /// 200 to reach level 3 with 50, and stop since 50 is not above 300. The strict comparison
    /// keeps exactly 100 at level 1.
    /// </summary>
    public void CompilePlayerLevel(bool old = false)
	{
		int level = 1;
		float exp = playerExp;
		while (exp > level*100)
		{
			exp -= level*100;
			level++;
		}
		// With old set, only oldLevel and oldExp change, giving a before-award snapshot.
		if (old)
		{
			oldLevel = level;
			oldExp = exp;
		}
		else
		{
			playerLevel = level;
			currentLevelExp = exp;
		}
	}

	public void AwardExp()
	{
		CompilePlayerLevel (true);
		// For example, danger 2, killExp 100 and a boost of 0.5 give (300+100)*1.5 = 600.
		float finalExp = (float)((dangerLevel*150)+killExp) * (1 + ItemDatabase.current.expBoost);
		int minLvl = 0;
		// The threshold is dangerLevel+10, raised by 10 for each of win conditions 1 and 2
		// completed.
		minLvl = dangerLevel + 10;
		if (GameManager.current.winConditionCompleted[2])
		{
			minLvl += 10;
		}
		if (GameManager.current.winConditionCompleted[1])
		{
			minLvl += 10;
		}
		//Overlevelling Penalty
		if (playerLevel > minLvl)
		{
			// playerLevel still holds the pre-award level here. For example, level 14 against a
			// threshold of 12 divides the award by 4.
			finalExp /= ((playerLevel-minLvl)*(playerLevel-minLvl));
			ItemDatabase.current.overLevelPenalty = true;
		}
		else
		{
			ItemDatabase.current.overLevelPenalty = false;
		}
        //Final
		playerExp += finalExp;
		// Keeps this award on its own, next to oldLevel and oldExp.
		levelExp = finalExp;
		CompilePlayerLevel ();
		Debug.Log (finalExp);
		// One free point per level not yet spent on a skill.
		PlayerSkills.current.freeSkillPoints = (current.playerLevel-current.currentSkills.Count);
        Save();
    }

    /// <summary>
    /// Writes the same PlayerData snapshot as PPSave, but to a file under persistentDataPath.
    /// </summary>
    public void FileSave()
	{
		FileStream file = File.Create (Application.persistentDataPath + "/playerinfo.dat");
		PlayerData data = new PlayerData();
		data.items = items;
		data.currentSkills = currentSkills;
		data.campainProgress = campainProgress;
		data.decreeBetrayal = decreeBetrayal;
		data.decreeChaos = decreeChaos;
		data.decreeInsight = decreeInsight;
		data.decreeObedience = decreeObedience;
		data.record = record;
		data.playerExp = playerExp;
		data.unlocked = unlocked;
		data.playerSetting = playerSetting;
		data.playerBadges = playerBadges;
		bf.Serialize (file, data);
		file.Close ();

	}

	/// <summary>
	/// Returns false when no file exists. On success it rebuilds the derived arrays and the level,
	/// as PPLoad does.
	/// </summary>
	public bool FileLoad()
	{
		if (File.Exists (Application.persistentDataPath + "/playerinfo.dat"))
		{
			FileStream file = File.Open (Application.persistentDataPath+"/playerinfo.dat", FileMode.Open);
			PlayerData data = (PlayerData) bf.Deserialize (file);
			file.Close();
			// The lists are taken by reference from the deserialized data.
			items = data.items;
			currentSkills = data.currentSkills;
			campainProgress = data.campainProgress;
			decreeBetrayal = data.decreeBetrayal;
			decreeChaos = data.decreeChaos;
			decreeInsight = data.decreeInsight;
			decreeObedience = data.decreeObedience;
			// Copies into the existing record array rather than replacing it.
			for (int i = 0; i < data.record.Length; i++)
			{
				record[i] = data.record[i];
			}
			playerExp = data.playerExp;
			unlocked = data.unlocked;
			playerSetting = data.playerSetting;
            playerBadges = data.playerBadges;
            // Derived arrays are not saved, so they are recomputed from the loaded skills and
            // items.
            UpdateEmpty();
			HullCombinedCompile ();
			CompilePlayerLevel();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Saving and loading go through PlayerPrefs; the file methods are a separate path.
	/// </summary>
	public void Save()
	{
		PPSave ();
	}

	public bool Load()
	{
		if (PPLoad())
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Serializes the snapshot in memory and stores it as a Base64 string under the key "save".
	/// </summary>
	public void PPSave()
	{
		MemoryStream mem = new MemoryStream ();
		PlayerData data = new PlayerData();
		data.items = items;
		data.currentSkills = currentSkills;
		data.campainProgress = campainProgress;
		data.decreeBetrayal = decreeBetrayal;
		data.decreeChaos = decreeChaos;
		data.decreeInsight = decreeInsight;
		data.decreeObedience = decreeObedience;
		data.record = record;
		data.playerExp = playerExp;
		data.unlocked = unlocked;
		data.playerSetting = playerSetting;
        data.playerBadges = playerBadges;
		bf.Serialize(mem, data);
		string result = Convert.ToBase64String (mem.ToArray ());
		PlayerPrefs.SetString ("save", result);
	}
	

	/// <summary>
	/// Returns false only when the stored string is empty. Malformed Base64 or serialized data
	/// throws instead.
	/// </summary>
	public bool PPLoad()
	{
		string parse = PlayerPrefs.GetString ("save");
		if (parse == string.Empty)
			return false;
		MemoryStream mem = new MemoryStream (Convert.FromBase64String (parse));
		PlayerData data = (PlayerData) bf.Deserialize(mem);
		items = data.items;
		currentSkills = data.currentSkills;
		campainProgress = data.campainProgress;
		decreeBetrayal = data.decreeBetrayal;
		decreeChaos = data.decreeChaos;
		decreeInsight = data.decreeInsight;
		decreeObedience = data.decreeObedience;
		for (int i = 0; i < data.record.Length; i++)
		{
			record[i] = data.record[i];
		}
		playerExp = data.playerExp;
		unlocked = data.unlocked;
		playerSetting = data.playerSetting;
        playerBadges = data.playerBadges;
        UpdateEmpty();
		HullCombinedCompile ();
		CompilePlayerLevel();
		return true;
	}

	/// <summary>
	/// Clears experience, skills and campaign progress and unequips all items, but keeps the items,
	/// decrees, settings and badges. After saving, it destroys the persistent objects and reloads
	/// scene 0 so a new instance starts.
	/// </summary>
	public void ResetProgress()
	{
		playerExp = 0;
		currentSkills.Clear();
		campainProgress = CampainMission.Intro_Mission;
		foreach (BaseItem go in items)
		{
			go.equipLinked = false;
		}
		unlocked = true;
		Save();
        Destroy (inputManager);
		Application.LoadLevel(0);
		Destroy(gameObject);
        
	}

	/// <summary>
	/// Deletes every PlayerPrefs key, not only the save, then restarts from scene 0.
	/// </summary>
	public void FullClear()
	{
	    PlayerPrefs.DeleteAll();
        Destroy(inputManager);
        Application.LoadLevel(0);
		Destroy(gameObject);
	}

    //Level Upgrade
    public int oldLevel;
    /// <summary>
    /// oldLevel and oldExp come from CompilePlayerLevel(true) before an award; levelExp holds the
    /// award itself.
    /// </summary>
    public float oldExp;
    public float levelExp;

    //Badges
    public Sprite[] badgeSprites;
    /// <summary>
    /// FreshStart sizes this to 508 entries; a load replaces it with the saved array.
    /// </summary>
    public int[] playerBadges;
    public BadgeInfo[] badgeInfo;

    // Faction
    public Sprite[] factionSpriteGray;
    /// <summary>
    /// Uses the enum value as the index into factionSpriteGray.
    /// </summary>
    public Sprite FactionSpriteGray(Factions faction)
    {
        return factionSpriteGray[(int)faction];
    }

    //Utility
    public float inverse255;
    /// <summary>
    /// One formatter is shared by every save and load method.
    /// </summary>
    BinaryFormatter bf = new BinaryFormatter();
    /// <summary>
    /// Added to the danger-based experience in AwardExp.
    /// </summary>
    public float killExp;

}

/// <summary>
/// Serialized inside PlayerData, so every field here is kept across saves.
/// </summary>
[System.Serializable]
public class PlayerSetting
{
	public bool physicDebri;
	public int aa, textureLimit;
	public bool contrastEnhance, fPS;
	public float soundV = 1f;
	public float musicV = 0.5f;
	public float VoiceV = 1f;
	public float camShakeMag = 1f;
	public bool bigDialodge = true;
	public float miniMapSize = 200f;
	public int displaySize = 12;

	public int saveVersion = 401;

	public bool shieldFX = true;
	public bool enviormentalFX = true;
	public bool fog = true;
	public bool motionBlur = true;
	public bool colorCorrection = true;
	public bool particlesFX = true;
	public bool refractionEffect = true;

	public bool showLogs = true;

	public bool treesAndGrass = true;
	public bool groundDetails = true;

	public float cursorSize = 50;

	public bool animatedCursor = true;

	public bool tooltips = true;

	public bool healthBar = true;

}

/// <summary>
/// Only these fields are saved. Slot arrays, derived modifier arrays and level values are rebuilt
/// after loading.
/// </summary>
[System.Serializable]
class PlayerData
{
	public List<BaseItem> items;
	public int decreeInsight, decreeBetrayal, decreeObedience, decreeChaos;
	public List<BaseSkillPoint> currentSkills;
	public CampainMission campainProgress;
	/// <summary>
	/// Copied back into the existing seven-entry record on load.
	/// </summary>
	public bool[] record;
	public float playerExp;
	public bool unlocked;
	public PlayerSetting playerSetting;
    public int[] playerBadges;
}
