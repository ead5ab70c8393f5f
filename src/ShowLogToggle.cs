/*
 * Syncs a toggle with the stored show-logs setting and saves changes to it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowLogToggle : MonoBehaviour
{
	void Awake()
	{
		GetComponent<Toggle>().isOn = SPDatabase.current.playerSetting.showLogs;
	}
	
	public void Setter(bool set)
	{
		SPDatabase.current.playerSetting.showLogs = set;
	}
}
