/*
 * Collects the units of every player on a given side into one array for callers that need all of
 * them at once.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class PlayerBuffManagerment : MonoBehaviour {
	public static PlayerBuffManagerment current;
	public List<Player> players = new List<Player>();
	void Awake(){
		current=this;
	}
	/// <summary>
	/// Combines the object lists of each player whose side matches; with no match the result is an
	/// empty array, not null.
	/// </summary>
	public WorldObject[] GrabPlayerUnits(int side){
		List<WorldObject> allObject = new List<WorldObject>();
		foreach(Player player in players){
			if(player.sides==side){
				allObject.AddRange(player.objectList);
			}
		}
		
		WorldObject[] woa = allObject.ToArray();
		return woa;
	}
}
