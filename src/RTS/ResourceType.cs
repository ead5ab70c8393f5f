/*
 * Enumerates the RTS resource kinds; Unknown is the third member, value 2.
 */
using UnityEngine;

namespace RTS
{	
	public enum ResourceType {Money, Ore, Unknown};
}
