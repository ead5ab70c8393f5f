using UnityEngine;

/// <summary>
/// Shows the minimap background and grows it from minSize using the inherited StartShift.
/// </summary>
public class MiniMapBackground : MenuModule 
{ 
	public void StartMinimap ()
	{
		gameObject.SetActive (true);
		StartCoroutine (StartShift ());
	}
}
