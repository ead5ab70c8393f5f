/*
 * A tooltip panel with three fill methods for badges, resources and loot. Each method activates
 * the panel, fills the texts and moves it to the given transform. The badge and resource tips then
 * shift it left if it would cross the border. A left mouse click hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using TeamUtility.IO;


public class LootToolTip : MonoBehaviour
{
	private RectTransform self;

	private void Awake()
	{
		self = GetComponent<RectTransform>();
	}

	private void Update()
	{
		if (InputManager.GetMouseButtonDown(0) || InputManager.GetMouseButtonDown(0))
		{
			gameObject.SetActive(false);
		}
	}

	public Text title;
	public Text descrption;
	public void SetToolTip(BadgeInfo info, Transform origin)
	{
		gameObject.SetActive(true);
		title.text = info.title;
		// Example: a rewardMag of 0.5 appends "50.00%", so the line becomes the rewards text
		// followed by " + 50.00%".
		string descrip = info.description + "\n\n" + info.rewards.ToString() + " + " + PercentConversion(info.rewardMag);
		// Underscores in the description and rewards text become spaces.
		descrip = descrip.Replace("_", " ");
		// Takes out "00.00%", so a whole reward such as 2 decrees ("200.00%") shows as 2.
		descrip = descrip.Replace("00.00%", string.Empty);
		descrption.text = descrip;
		transform.position = origin.position;
		BorderCheck();
	}

	public void SetResourceTip(string titleT, string descrip, Transform anchor)
	{
		gameObject.SetActive(true);
		title.text = titleT;
		descrption.text = descrip;
		transform.position = anchor.position;
		BorderCheck();
	}

	/// <summary>
	/// Unlike the other two fill methods, this one does not call BorderCheck.
	/// </summary>
	public void SetLootTip(BaseItem item, Transform origin)
	{
		gameObject.SetActive(true);
		title.text = item.itemName;
		descrption.text = item.itemDescription;
		transform.position = origin.position;
	}

	private void BorderCheck()
	{
		// If the panel is wider than its distance from the anchor on x, it moves left by its own
		// width. With a width of 300 and an x of 120, x becomes -180.
		if (self.sizeDelta.x > Mathf.Abs(self.anchoredPosition.x))
		{
			self.anchoredPosition += Vector2.left * self.sizeDelta.x;
		}
	}

	private string PercentConversion(float m)
	{
		// Scales a fraction to a percent with two decimals: 0.25 gives "25.00%".
		float ba = m * 100f;
		string bap = ba.ToString("F2") + "%";
		return bap;
	}

}
