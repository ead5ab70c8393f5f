/*
 * An empty Unit subclass that inherits navigation and stats from Unit unchanged.
 */
using UnityEngine;

public class Infantry: Unit {
	
}
