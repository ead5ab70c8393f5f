/*
 * Holds the escort route and is kept only in the escort mission or with preset 0.
 */
using UnityEngine;

public class Waypoints : MonoBehaviour
{
	public static Waypoints current;
	public Transform[] waypoints;
	void Awake () {
		if(!GameManager.current.missionPresets[0] && SPDatabase.current.currentMission != CampainMission.Space_Escort_Mission){
			Destroy(gameObject);
		}
		current = this;
		// The array is sized to the child count and filled by WayPoint children, so each
		// waypointOrder must lie from 0 to childCount-1.
		waypoints = new Transform[transform.childCount];
	}
}
