/*
 * Holds the map modifiers ("perks") and the three decree actions that reroll or add them. Awake
 * builds the full perk catalogue; AddPerk filters it by threat level, sign, and perk classes
 * already on the map, then makes a weighted random pick into the map's positive or negative slots.
 * DecreeInsight, DecreeObedience and DecreeBetrayal each check a cost, spend one decree, raise the
 * map's threat level by 2, call AddPerk, then recompile the map, refresh the decree counters and
 * save. DecreeInsight also shows campaign story text at certain positive-slot counts.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class MissionManager : MonoBehaviour {
	public static MissionManager current;
	/// <summary>
	/// Static, so it outlives this component and gathers map slots across scene loads until Start
	/// empties it.
	/// </summary>
	public static List<MapSlot> mapPool = new List<MapSlot>();
	public List<MapPerks> mapPerks = new List<MapPerks>();
	public List<MapPerks> existingPerks = new List<MapPerks>();
	void Awake(){
		current=this;
		// Builds 55 catalogue entries, passing each its index; AddPerk copies from this list and
		// never modifies it.
		for(int i=0;i<55;i++){
			mapPerks.Add(new MapPerks(i));
		}
	}
	
	// Use this for initialization
	void Start () {
		//remove two at random
		if(mapPool.Count>0){
			// Two random entries are only taken out of the list, not destroyed, so those two slots
			// survive while the loop below destroys every remaining one.
			mapPool.RemoveAt(Random.Range(0, mapPool.Count));
		}
		if(mapPool.Count>0){
			mapPool.RemoveAt(Random.Range(0, mapPool.Count));
		}
		for(int i=mapPool.Count-1;i>=0;i--){
			Destroy(mapPool[i].gameObject);
		}
		mapPool.Clear();
	}
	public void AddPerk(BaseMap map, int threatLv, bool positive){
		// Works on a copy so the filtering below never removes entries from the catalogue.
		List<MapPerks> availablePerks = new List<MapPerks>(mapPerks);
		// Positive and negative perks both count toward class exclusion, so a perk class can
		// appear at most once on a map whichever side it sits on.
		List<MapPerks> allMapPerk = map.posiSlots.Concat(map.negaSlots).ToList();
		for(int i=availablePerks.Count-1;i>=0;i--){
			// Keeps only perks whose minimum threat level is at or below the given level; raising
			// threat therefore widens the pool.
			if(availablePerks[i].minimumThreatLevel>threatLv){
				availablePerks.RemoveAt(i);
			}
		}
		for(int i=availablePerks.Count-1;i>=0;i--){
			if(availablePerks[i].positivePerk!=positive){
				availablePerks.RemoveAt(i);
			}
		}
		if(allMapPerk.Count>0){
			foreach(MapPerks mapPerk in allMapPerk){
				MapPerks existedPerk = mapPerk;
				// Perks of class none never exclude anything, so several of them can sit on one
				// map.
				if(existedPerk.perkClass!=PerkClass.none){
					List<MapPerks> perkClassFound = availablePerks.FindAll(x=>x.perkClass==existedPerk.perkClass);
					foreach(MapPerks found in perkClassFound){
						availablePerks.Remove(found);
					}
				}
			}
		}
		// Weighted pick: with weights 5, 3, 2 the total is 10 and selectedWeight falls in 0 to 9;
		// for 7 the running sum reaches 5 (not above 7) and then 8 (above 7), so the second perk
		// is chosen. A perk's chance is its weight over the total.
		int totalWeight = 0;
		foreach(MapPerks perk in availablePerks){
			totalWeight+=perk.rarityWeight;
		}
		// If no perk passes the filters, the loop below runs zero times and no slot is added.
		int selectedWeight = Random.Range(0, totalWeight);
		int checkedWeight = 0;
		foreach(MapPerks perk in availablePerks){
			checkedWeight+=perk.rarityWeight;
			if(checkedWeight>selectedWeight){
				if(positive)
					map.posiSlots.Add(perk);
				else
					map.negaSlots.Add(perk);
				break;
			}
		}
	}
	public void DecreeInsight(BaseMap ite){
		// Six or more positive slots blocks the action before any decree is spent.
		if(ite.posiSlots.Count >= 6){
			string text = "Modification Maxed";
			Debug.Log(text);
			ErrorText.current.ShowError(text);
			return;
		}
		// Tests only for zero, so the count must not go negative elsewhere for this guard to hold.
		if(SPDatabase.current.decreeInsight==0){
			string s = "Insufficient decree";
			Debug.Log(s);
			ErrorText.current.ShowError(s);
			return;
		}
		SPDatabase.current.decreeInsight--;
		// Threat rises before the draws, so these two new perks can already come from the higher
		// tier.
		ite.threatLevel+=2;
		// One positive and one negative perk are drawn, so each successful use grows both lists by
		// one.
		AddPerk(ite, ite.threatLevel, true);
		AddPerk(ite, ite.threatLevel, false);
		ite.MapCompile();
		OutofLevelCanvas.current.UpdateDecreeDisplay();
		// Story text only plays for the map of the campaign mission currently in progress.
		if(ite.campain==SPDatabase.current.campainProgress){
			MissionText(ite);
		}
		SPDatabase.current.Save();
	}
	/// <summary>
	/// Chooses a line by campaign mission and current positive-slot count; counts of 1, 3 and 6
	/// show text, and every other count or mission shows nothing. Because DecreeInsight adds at
	/// most one positive perk per use, each line appears as the count passes that value.
	/// </summary>
	void MissionText(BaseMap ite){
		switch(ite.campain){
		case CampainMission.Intro_Mission:
		switch(ite.posiSlots.Count){
		case 1:	string s1 =	"Imperial Restriction Order #3477:\nPer Order of the Emperor, subject of the Empire are fobidden from entering the region known as 'Void Mountains', violation are punishable by imperial law.\n\t -Ministry of War";MissionInfo.current.ShowMissionInfo(s1);break;
		case 3:	string s2 = "Union Evacuation Instruction (0405) to the resident of Void Mountains (formerly Green Plains):\n Shelter at Block 37 are approaching maximum capacity, residents are encouraged to head toward central shelter at Block 44 and Block 45...";MissionInfo.current.ShowMissionInfo(s2);break;
		case 6:	string s3 = "Federation Region Evaluation Report - Void Mountain:\n\tEntering: Prohibitive\n\tResidential Activities: Prohibitive\n\tCommercial Activities: Prohibitive\n\tMillitary Activities: disadvantageous\n\tExiting: Advantageous";MissionInfo.current.ShowMissionInfo(s3);break;
		default:break;
		}
		break;
		case CampainMission.Space_Mission:
		switch(ite.posiSlots.Count){
		case 1:string s4 = "Scout Drone Mark335's fifth automatic report: \n50000 unit away from designated target  \nprimary camouflage mask penetrated \nobserved increased activity, nature unknown.";MissionInfo.current.ShowMissionInfo(s4);break;
		case 3:string s5 = "Scout Drone Mark337's tenth automatic report: \nAdvanced probability matrix deployed \nlikelyhood of detection: 5% \nFloating fortress detected outside of activity range \nEstimated value update: Extremely important";MissionInfo.current.ShowMissionInfo(s5);break;
		case 6:string s6 = "Scout Drone Mark368's twelveth automatic report: \nUltra probability matrix failed to effect \nPossibility of detection:1257% \nPossibility of Evasion:0% \nAbnormal temporal signal detected, transmitting signiture code";MissionInfo.current.ShowMissionInfo(s6);break;
		default:break;
		}
		break;
		case CampainMission.Sand_CAH_Mission:
		switch(ite.posiSlots.Count){
		case 1:string s7 = "Excerpt of a report from Unified Institute of Technology: ... Federation Terraformers are perhaps the most advanced technology we have witnessed, not from a capability standpoint but from a design standpoint, nothing else Federation makes comes even close...";MissionInfo.current.ShowMissionInfo(s7);break;
		case 3:string s8 = "... Its effect, initially underwhelming, seems somehow irreversible, Organic life, given proper protection, can operate in the terraformed area for prolonged periods of time, however, it is extremely cost prohibitive to reside. On the other hand, terraforming process offers minor bonuses to inorganic sentient beings as absence of organic life reduces resource needed for maintenance...";MissionInfo.current.ShowMissionInfo(s8);break;
		case 6:string s9 = "...The speed at which a place becomes terraformed are different between different locations. Once deployed, these tower were self-sustaining, locations that did not receive immidiate millitary intervention were terraformed without exception...";MissionInfo.current.ShowMissionInfo(s9);break;
		default:break;
		}
		break;
		case CampainMission.Space_AssaultMission:
		switch(ite.posiSlots.Count){
		case 1:	string s10 = "The relationship between the Federation and the Empire is a peculiar one. Despite being neighbours, the mutual attitude can be best describe as 'indifferent'.";MissionInfo.current.ShowMissionInfo(s10);break;
		case 3: string s11 = "Partially terraformed lands near the border are useful to neither the Federation nor the Empire. Perhaps it is the reason of this minimal military response from the Federation.";MissionInfo.current.ShowMissionInfo(s11);break;
		case 6: string s12 = "Intel relayed by the Union and confirmed by empiral intelligence suggests the Federation's military forces are largely cconcentrated near the other side of their border. This is the only functional border patrol platform remain.";MissionInfo.current.ShowMissionInfo(s12);break;
		default:break;
		}
		break;
		case CampainMission.Space_Escort_Mission:
		switch(ite.posiSlots.Count){
		case 1: string s13 = "This location serves as a long range deployment platform and was partially decomissioned since the treaty.";MissionInfo.current.ShowMissionInfo(s13);break;
		case 3: string s14 = "Of course, no treaty prevents it from being used in the purpose of defense.";MissionInfo.current.ShowMissionInfo(s14);break;
		case 6:	string s15 = "The Union premier has requested a transport vehicle outfitted with compact ballistic hull, she believe that is sufficient to mask the resonator within, a device that will interfere with long range deployment.";MissionInfo.current.ShowMissionInfo(s15);break;
		default:break;
		}
		break;
		
		case CampainMission.Sand_Oblisk_Mission:
		switch(ite.posiSlots.Count){
		case 1:string s16 = "The Eternals had long lost the relevance to power, but many things are left behind. ";MissionInfo.current.ShowMissionInfo(s16);break;
		case 3: string s17 = "The relic platforms and barren lands are littered with these once overwhelming devices.";MissionInfo.current.ShowMissionInfo(s17);break;
		case 6:	string s18 = "This one... this one is calling for me.";MissionInfo.current.ShowMissionInfo(s18);break;
		default:break;
		}
		break;
		case CampainMission.Sand_SupplyTruck:
		switch(ite.posiSlots.Count){
		case 1:string s19 = "Among places fully terraformed by the Federation. This place served with distinct function of supply hub.";MissionInfo.current.ShowMissionInfo(s19);break;
		case 3: string s20 = "This is one of the key locations. Its destruction would weaken the defences of surrounding area.";MissionInfo.current.ShowMissionInfo(s20);break;
		case 6:	string  s21 = "Frankly, I am surprised that we got in this far. A result of impeccaible timing by the Uniont premier no doubt, but moreover it is due to the Federation's inability to respond.";MissionInfo.current.ShowMissionInfo(s21);break;
		default:break;
		}
		break;
		case CampainMission.Sand_Survial:
		switch(ite.posiSlots.Count){
		case 1:string s22 = "Intelligence reported Federation military movement. Destination: Unclear";MissionInfo.current.ShowMissionInfo(s22);break;
		case 3: string s23 = "This place has far lower tactical value than the last place, the logical answer is that the forces are moving elsewhere.";MissionInfo.current.ShowMissionInfo(s23);break;
		case 6:	string s24 = "Equally baffling is premier's insistence to take this place. Did I miss something?";MissionInfo.current.ShowMissionInfo(s24);break;
		default:break;
		}
		break;
		case CampainMission.Super_Unit:
		switch(ite.posiSlots.Count){
		case 1:	string s25 = "So far the progress seemed to please the crown prince. I was informed that I will be receiving reinforcements.";MissionInfo.current.ShowMissionInfo(s25);break;
		case 3: string s26 = "Contrary to the Union Premier's Enthusiasm, the Union forces dispatched up until now seemed underwhelming. I know the Union has more.";MissionInfo.current.ShowMissionInfo(s26);break;
		case 6:	string s27 = "Surrounded by allies, yet my only enemy the Federation seemed like the least of my potential problems.";MissionInfo.current.ShowMissionInfo(s27);break;
		default:break;
		}
		break;
		case CampainMission.Kill_Base:
		switch(ite.posiSlots.Count){
		case 1:string s28 = "A knife cut deep into the flesh will hurt, whether it was mere fat getting carved out.";MissionInfo.current.ShowMissionInfo(s28);break;
		case 3: string s29 = "This is the gateway to the Federation core territory. Only by destroying base can it be incapacitated.";MissionInfo.current.ShowMissionInfo(s29);break;
		case 6:	string s30 = "Is this what the Emperor would want?";MissionInfo.current.ShowMissionInfo(s30);break;
		default:break;
		}
		break;
		case CampainMission.Kill_Boss:
		switch(ite.posiSlots.Count){
		case 1:string s31 = "The premier sounded more energetic than usual. No doubt the surprisingly unhindered progress we made is the cause.";MissionInfo.current.ShowMissionInfo(s31);break;
		case 3: string s32 = "The imperial army is mobilizing to the front, and so is the Union forces.";MissionInfo.current.ShowMissionInfo(s32);break;
		case 6:	string s33 = "It is war.";MissionInfo.current.ShowMissionInfo(s33);break;
		default:break;
		}
		break;
		
		
		
		default:break;
		}
	}
	public void DecreeObedience(BaseMap ite){
		// An empty positive list leaves nothing to reroll, so no decree is spent.
		if(ite.posiSlots.Count==0){
			string s = "Error: Nothing to modify";
			Debug.Log(s);
			ErrorText.current.ShowError(s);
			return;
		}
		if(SPDatabase.current.decreeObedience==0){
			string s = "Insufficient decree";
			Debug.Log(s);
			ErrorText.current.ShowError(s);
			return;
		}
		SPDatabase.current.decreeObedience--;
		ite.threatLevel+=2;
		// The old count is saved before the list is replaced so the same number of perks is
		// redrawn.
		int slotAmount = ite.posiSlots.Count;
		// The new empty list means the old positive perks no longer block their classes; redrawn
		// perks are only kept from repeating classes of the negative slots and of each other, and
		// if the pool runs dry the map can end with fewer slots.
		ite.posiSlots = new List<MapPerks>();
		for(int i=0;i<slotAmount;i++){
			AddPerk(ite, ite.threatLevel, true);
		}
		ite.MapCompile();
		OutofLevelCanvas.current.UpdateDecreeDisplay();
		SPDatabase.current.Save();
	}
	
	public void DecreeBetrayal(BaseMap ite){
		// This guard tests the negative slots, which are the ones rerolled.
		if(ite.negaSlots.Count==0){
			string s = "Error: Nothing to modify";
			Debug.Log(s);
			ErrorText.current.ShowError(s);
			return;
		}
		if(SPDatabase.current.decreeBetrayal==0){
			string s = "Insufficient decree";
			Debug.Log(s);
			ErrorText.current.ShowError(s);
			return;
		}
		SPDatabase.current.decreeBetrayal--;
		// Threat is raised before the reroll, so replacement negative perks are drawn at the new
		// level.
		ite.threatLevel+=2;
		int slotAmount = ite.negaSlots.Count;
		// As in DecreeObedience, only positive perks and already redrawn negative perks constrain
		// the new picks, and a draw that finds nothing leaves the list shorter.
		ite.negaSlots = new List<MapPerks>();
		for(int i=0;i<slotAmount;i++){
			AddPerk(ite, ite.threatLevel, false);
		}
		ite.MapCompile();
		OutofLevelCanvas.current.UpdateDecreeDisplay();
		SPDatabase.current.Save();
	}
}
