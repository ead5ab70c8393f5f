/*
 * Keeps game-wide state that survives scene loads: layer masks, the pause flag, map arrays, and
 * end-of-mission bookkeeping that other scripts reach through the static current reference. Awake
 * sets that reference and the masks, and Start fills the offset and map arrays. LevelInitilization
 * must run before ExtractionComplete, because it allocates the badges array that CalculateBadge
 * writes into. ExtractionComplete saves the win conditions, turns completed objectives into a
 * rarity bonus, sets badges, advances the campaign and loads scene 1, while Lost loads scene 1
 * after a delay.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour 
{
	public static GameManager current;
	public static bool paused;
	public static Vector3[] sphereOffsets= new Vector3[9];
	
	public static int unitMask;
	public int groundMask;
	public int mouseMask;
	public int environmentFXMask;
	
	public bool scriptedMisson;
	
	public float[] mapValues;
	public bool[] mapBools;
	public  bool[] missionPresets;
	public bool[] winConditionCompleted;
	
	public float totalRarityMod;
	public float totalQuantityMod;
	public float totalCommandMod;
	
	public int objCompleted;
	public bool[] badges;
	
	void Awake () 
	{	
		// Kept alive across level loads, so masks and badges carry over into scene 1.
		DontDestroyOnLoad (transform.gameObject);
		unitMask = LayerMask.GetMask ("Damageable");
		groundMask = LayerMask.GetMask ("Ground");
		mouseMask = LayerMask.GetMask ("MouseRay");
		environmentFXMask = LayerMask.GetMask ("environmentFX");
		current = this;
	}

	void Start () 
	{	
		for(int i=1;i<10;i++)
		{
			// Each offset lies on a circle of radius 0.8 in the xz plane at height 0.6: i=1 gives
			// x 0.08 and z about 0.796, and i=9 gives x 0.72 and z about 0.349.
			float x=Mathf.Sqrt(0.64F-i*0.08F*(i*0.08F));
			sphereOffsets[i-1]=new Vector3(i*0.08F,0.6F,x);
		}
		scriptedMisson=true;
		
		mapValues=new float[129];
		// Only indices 100 to 128 start at 1; all the others keep the default 0.
		for(int i=mapValues.Length-1;i>99;i--)
		{
			mapValues[i] = 1;
		}
		mapBools = new bool[65];
	}
	public void PauseGame()
	{
		// A time scale of 0 halts anything driven by scaled time, such as WaitForSeconds in Lost.
		Time.timeScale = 0;
		paused = true;
	}
	public void ResumeGame()
	{
		Time.timeScale = 1;
		paused = false;
	}
	public void ExitMap()
	{
		winConditionCompleted = DialogueSystem.current.currentWinCondition;

	}
	public void MissionComplete()
	{
		// Moves campaign progress to the mission after the current one; Kill_Boss leads to None,
		// and any other value leaves progress as it is.
		switch(SPDatabase.current.currentMission)
		{
			case CampainMission.Intro_Mission:
				SPDatabase.current.campainProgress = CampainMission.Space_Mission;
				break;
			case CampainMission.Space_Mission:
				SPDatabase.current.campainProgress = CampainMission.Sand_CAH_Mission;
				break;
			case CampainMission.Sand_CAH_Mission:
				SPDatabase.current.campainProgress = CampainMission.Space_AssaultMission;
				break;
			case CampainMission.Space_AssaultMission:
				SPDatabase.current.campainProgress = CampainMission.Sand_Oblisk_Mission;
				break;
			case CampainMission.Sand_Oblisk_Mission:
				SPDatabase.current.campainProgress = CampainMission.Space_Escort_Mission;
				break;
			case CampainMission.Space_Escort_Mission:
				SPDatabase.current.campainProgress = CampainMission.Sand_SupplyTruck;
				break;
			case CampainMission.Sand_SupplyTruck:
				SPDatabase.current.campainProgress = CampainMission.Sand_Survial;
				break;
			case CampainMission.Sand_Survial:
				SPDatabase.current.campainProgress = CampainMission.Super_Unit;
				break;
			case CampainMission.Super_Unit:
				SPDatabase.current.campainProgress = CampainMission.Kill_Base;
				break;
			case CampainMission.Kill_Base:
				SPDatabase.current.campainProgress = CampainMission.Kill_Boss;
				break;
			case CampainMission.Kill_Boss:
				SPDatabase.current.campainProgress = CampainMission.None;
				break;
			default:
				break;
		}
	}

	//Generate a spherical offset for the source to attack the target
	public Vector3 GenerateOffset(WorldObject ta,Vector3 sourc)
	{
		// Random.Range with ints excludes the upper bound, so the index is 0 to 8.
		Vector3 offset=ta.sphereOffsets[Random.Range(0,9)];
		Vector3 direction=ta.self.position-sourc;
		// Mirrors the offset onto the side that faces the source, so the attacker aims at the near
		// side of the target.
		if (direction.x>=0)
			offset.x=-offset.x;
		if (direction.z>=0)
			offset.z=-offset.z;
		return offset;
	}
	/*Lost*/
	public IEnumerator Lost()
	{
		// Wait for 3 seconds
		yield return new WaitForSeconds(3);
		// Loads only when scene 1 is not already active and no loading screen is showing, so it
		// won't load twice.
		if (Application.loadedLevel!=1 && !ReferenceKeeper.current.loadingScreen.gameObject.activeInHierarchy)
		{
			ReferenceKeeper.current.loadingScreen.LoadImage(false);
			Application.LoadLevel(1);
		}
	}
	public float ComputeExtractionTime()
	{
		// Danger level 4 gives 180 + 20 = 200.
		float extractionTime =180+SPDatabase.current.dangerLevel*5;
		return extractionTime;
	}
	float ComputeExpBonus()
	{
		return AI.current.deathCount;
	}
	public void ExtractionComplete()
	{
		ExitMap();
		SPDatabase.current.generateLoot = true;
		SPDatabase.current.killExp = ComputeExpBonus();
		
		#region determine bonus level
		objCompleted = 0;
		// Starts 0.2 lower, so with three completed conditions the net change is +0.4.
		totalRarityMod -= 0.2F;
		
		foreach (bool currentCondition in DialogueSystem.current.currentWinCondition)
		{
			if (currentCondition==true)
			{	
				current.objCompleted++;
				current.totalRarityMod +=0.2F;
			}
		}
		#endregion
		// The badges are worked out before MissionComplete changes progress and before LoadLevel
		// changes the scene.
		ReferenceKeeper.current.loadingScreen.LoadImage(true);
		//determine badge
		CalculateBadge();
		
		MissionComplete();
		Application.LoadLevel (1);
	}
	void CalculateBadge()
	{
		// Badges 501 to 507 start true and are only cleared here as penalties.
		badges[0] = true;
		if(LevelInfoHolder.current.emergencyEscapeCount > 5)badges[1] = true;
		if(Human.current.stations.Count >4)badges[2] = true;
		if(DialogueSystem.current.destroyedStation >7)badges[3] = true;
		
		badges[4] = true;
		foreach(Building currBuilding in RTS.AIDetection.buildings )
		{
			if(!currBuilding.fullActivation) badges[4] = false;
		}
		
		if(DialogueSystem.current.deathCount > 500)badges[8] = true;
		
		//Penaulty
		if(Human.current.stations.Count ==0)badges[507] = false;
		
		if(AI.current.bombCount == 0)
		{
			current.badges[504] = false;
			current.badges[503] = false;
		}
	}
	public void LevelInitilization()
	{
		badges = new bool[508];
		for(int i= 501;i<508;i++)
		{
			badges[i] = true;
		}
	}
}
