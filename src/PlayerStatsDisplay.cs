using UnityEngine;

/// <summary>
/// Component with no members.
/// </summary>
public class PlayerStatsDisplay : MonoBehaviour 
{
}
