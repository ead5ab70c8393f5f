/*
 * A Player subclass that exposes its instance through the static current, set in Start.
 */
using UnityEngine;

public class ObelishFaction : Player {
	public static ObelishFaction current;
	void Start(){
		current = this;
	}
}
