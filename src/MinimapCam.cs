using UnityEngine;

/// <summary>
/// Holds a static reference to the minimap camera, set when it awakes; the last instance to wake is
/// the one kept.
/// </summary>
public class MinimapCam : MonoBehaviour 
{
	public static MinimapCam current;

	void Awake ()
	{
		current = this;
	}
}
