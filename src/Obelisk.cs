/*
 * Kept only in the sand obelisk mission or with preset 3. Its material's emission is set red when
 * kept and gray when removed. Once DialogueSystem's deathCount passes killThreshold, it activates
 * once. Activation spawns a spark, powers up the defender AI, sets win condition 5 and calls
 * ObeliskActivation on every prop. From then on it takes a pooled obelisk spawn every 15 seconds
 * and gives it to ObelishFaction.
 */
using UnityEngine;

public class Obelisk : MonoBehaviour
{
	public int killThreshold;
	public bool activated;
	public float tensionUp = 10f;
	public static Obelisk current;
	public GameObject spark;
	public GameObject obliskSpawn;
	public Material obliskMat;
	float spawnTimer;
	void Awake () {
		if(!GameManager.current.missionPresets[3] && SPDatabase.current.currentMission != CampainMission.Sand_Oblisk_Mission){
			obliskMat.SetColor("_Emission", Color.gray);
			Destroy(gameObject);
		}
		else{
			obliskMat.SetColor("_Emission", Color.red);
		}
		current = this;
	}
	void Start(){
		// Prepares a pool of 10 obelisk spawns, which the spawning step in Update draws from.
		GameObjectList.current.InitializeUnitPooling(ItemTypes.Unit_V_ObeliskSpawn, 10);
	}
	void Update () {
		// Strictly greater: with a killThreshold of 10, the eleventh death activates it.
		if(DialogueSystem.current.deathCount > killThreshold && !activated){
			activated = true;
			Instantiate(spark, transform.position + new Vector3(0,3,0), Quaternion.identity);
			AI.current.DefenderPowerUp(tensionUp);
			if(SPDatabase.current.currentMission == CampainMission.Sand_Oblisk_Mission){
				DialogueSystem.current.StartDialoge(14);
			}
			DialogueSystem.current.currentWinCondition[5] = true;
			DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
			foreach(EnviormentalProps prop in DialogueSystem.current.props){
				prop.ObeliskActivation();
			}
		}
		if(activated){
			spawnTimer += Time.deltaTime;
		}
		// The timer starts at activation, so the first spawn comes about 15 seconds later.
		// Resetting to 0 drops any time past 15.
		if(activated && spawnTimer > 15f){
			WorldObject temp = GameObjectList.current.GetPooledUnit(ItemTypes.Unit_V_ObeliskSpawn);
			temp.self.localPosition = transform.position + new Vector3(0,0,-7f);
			temp.player = ObelishFaction.current;
			temp.self.SetParent(ObelishFaction.current.transform);
			temp.gameObject.SetActive(true);
			spawnTimer = 0;
		}
	}
}
