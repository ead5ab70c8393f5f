using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Holds only a tooltip reference and a confirmation flag; it has no behavior.
/// </summary>
public class Decree : MonoBehaviour 
{
	public ToolTip toolTipScript;
	public bool confirming;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
