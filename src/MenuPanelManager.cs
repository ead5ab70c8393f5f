/*
 * Shows the panel at the given index and hides every other panel. An index outside the array hides
 * them all.
 */
using UnityEngine;

public class MenuPanelManager : MonoBehaviour 
{
	public GameObject[] panels;
	public void SwitchPanel (int pane)
	{
		for (int i = 0; i < panels.Length; i++) {
			if (i == pane) {
				panels [i].SetActive (true);
			} else {
				panels [i].SetActive (false);
			}
		}
	}
}
