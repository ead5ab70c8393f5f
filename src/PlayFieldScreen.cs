using UnityEngine;

/// <summary>
/// Holds a static reference to the play-field screen, set when it awakes.
/// </summary>
public class PlayFieldScreen : MonoBehaviour 
{
	public static PlayFieldScreen current;

	void Awake ()
	{
		current = this;
	}
}
