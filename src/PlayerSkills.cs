/*
 * Holds the skill tree's shared state as a singleton. Awake creates one BaseSkillPoint per button
 * slot at the same index, and Start sets the free points to the player level minus the skills
 * already taken.
 */
using UnityEngine;

public class PlayerSkills : MonoBehaviour {
	public static PlayerSkills current;
	public int freeSkillPoints;
	public GameObject[] totalSkillButtons = new GameObject[703];
	public BaseSkillPoint[] allSkills = new BaseSkillPoint[703];

	void Awake(){
		current = this;


		for(int j = totalSkillButtons.Length-1; j >=0;j--){
			allSkills [j] = new BaseSkillPoint(j);
		}
	}
	// Use this for initialization
	void Start () {
		freeSkillPoints = SPDatabase.current.playerLevel - SPDatabase.current.currentSkills.Count;
	}

}
