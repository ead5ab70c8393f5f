/*
 * Removes this object when campaign progress is the intro mission.
 */
using UnityEngine;

public class RedCircle : MonoBehaviour
{
	private void Awake()
	{
		if(SPDatabase.current.campainProgress == CampainMission.Intro_Mission)
		Destroy(gameObject);
	}
}
