/*
 * Marker component with no behavior of its own.
 */
using UnityEngine;

public class SpawnPoint : MonoBehaviour
{
	public SpawnPoint()
	{
	}
}
