using UnityEngine;

/// <summary>
/// Adds a copy of the text prefab as a child for each logged notice, with the given text and color.
/// </summary>
public class NoticeLogs : MonoBehaviour 
{
	public GameObject text;

	public void RecordLog (string tex, Color color)
	{
		GameObject temp = Instantiate (text);
		temp.transform.SetParent (transform);
		UnityEngine.UI.Text tempText = temp.GetComponent<UnityEngine.UI.Text> ();

		tempText.text = tex;
		tempText.color = color;
	}


}
