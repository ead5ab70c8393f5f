/*
 * Enumerates RTS cursor modes: selection, commands, four pan directions, rally points.
 */
using UnityEngine;

namespace RTS
{
	#region Behaviour Constructs
	
	public enum CursorState
	{
		Select,
		Move,
		Attack,
		PanLeft,
		PanRight,
		PanUp,
		PanDown,
		Harvest,
		RallyPoint
	};
	#endregion
}
