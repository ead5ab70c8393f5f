/*
 * Writes its transform into Waypoints' array at the waypointOrder slot.
 */
using UnityEngine;

public class WayPoint : MonoBehaviour
{
	public int waypointOrder;
	/// <summary>
	/// Uses Start so that Waypoints.Awake has already sized the array.
	/// </summary>
	void Start () {
		Waypoints.current.waypoints[waypointOrder] = transform;
	}
}
