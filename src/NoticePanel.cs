/*
 * Shows notices in a fixed set of FadingNoticeText slots used in rotation, and copies each notice
 * to the log. Nothing happens when showLogs is off.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoticePanel : MonoBehaviour 
{
	public FadingNoticeText[] texts;
	private int index;

	public void NoticeText (string tex, Color color)
	{
		if (SPDatabase.current.playerSetting.showLogs) {
			gameObject.SetActive (true);
			texts [index].SetText (tex, color);
			// With three slots, notices go to slots 0, 1, 2, 0 and so on, so the newest notice
			// reuses the oldest slot.
			index = (index + 1) % texts.Length;
			ReferenceKeeper.current.noticeLogs.RecordLog (tex, color);
		}
	}
}
