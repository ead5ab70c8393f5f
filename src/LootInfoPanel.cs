/*
 * Animates the end-of-mission results panel. MoveIn fills the loot icon and a summary of modifiers
 * and experience taken from GameManager, ItemDatabase and SPDatabase, then slides the panel down
 * into view. It then runs the loot unveil, the experience bar and the badge animations one after
 * another. A mouse click once the panel is in place cancels that sequence, syncs the experience
 * bar and slides the panel away.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LootInfoPanel : MonoBehaviour
{
    public static LootInfoPanel current;

    public GameObject insight;
    public GameObject obedience;
    public GameObject chaos;
    public GameObject betrayal;

    public Text summaryText;

    public RectTransform self;

    public float moveSpeed;

    public AudioSource audiosource;

    public GameObject badgeSlot;
    public Transform badgeArea;

    public ExpBar expBar;

    public BaseItem generatedItem;

    public LootItemSlot lootItemSlot;

    bool movedIn;

    void Awake()
    {
        // Starts one screen height above its rest position, so MoveIn can slide it down.
        self = GetComponent<RectTransform>();
        current = this;
        self.localPosition = Vector3.up * Screen.height;
    }

    void Update()
    {
        // Clicks are ignored until the slide-in has finished.
        if (movedIn)
        {
            if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1)) //if left or right mouse was pressed, instantly move expbar and summery panel to out position
            {
                // Stops MoveIn and the nested coroutines it started on this component; SynExp then
                // sets the bar's final state.
                StopAllCoroutines();
                StartCoroutine(MoveOut());
				expBar.SynExp ();
            }
        }
    }

    /// <summary>
    /// Formats a fraction as a percent with two decimals, so 0.125 becomes 12.50%.
    /// </summary>
    string PercentConversion(float m)
    {
        float i = m * 100;
        string s = i.ToString("F2") + "%";
        return s;
    }

    public IEnumerator MoveIn()
    {
        lootItemSlot.gameObject.SetActive(true);
        // Looks up the icon entry whose type matches the generated item's type.
        lootItemSlot.lootIcon.sprite = SPDatabase.current.iconList.Find(x => x.type == current.generatedItem.itemType).icon;
        expBar.gameObject.SetActive(true);

        //Summary text init
        summaryText.text = "Objective Completed: " + GameManager.current.objCompleted;
        // Modifier lines appear only when nonzero, while the kill exp and total exp lines always
        // appear.
        if (GameManager.current.totalRarityMod != 0)
        {
            summaryText.text += "\nRarity modifier: " + PercentConversion(GameManager.current.totalRarityMod);
        }
        if (GameManager.current.totalQuantityMod != 0)
        {
            summaryText.text += "\nQuantity modifier: " + PercentConversion(GameManager.current.totalQuantityMod);
        }
        if (GameManager.current.totalCommandMod != 0)
        {
            summaryText.text += "\nCommand modifier: " + PercentConversion(GameManager.current.totalCommandMod);
        }
        if (ItemDatabase.current.expBoost != 0)
        {
            summaryText.text += "\nExp boost: " + PercentConversion(ItemDatabase.current.expBoost);
        }
        summaryText.text += "\nKill Exp Bonus: " + SPDatabase.current.killExp.ToString("F0");
        if (ItemDatabase.current.overLevelPenalty)
        {
            summaryText.text += "\n<color=red>Over Level Penalty Applied</color>";
        }
        summaryText.text += "\nTotal Exp Gained: " + SPDatabase.current.levelExp.ToString("F0");

        // panel moves in
        while (self.anchoredPosition.y > 0)
        {
            // Moves moveSpeed units per second until the anchored y reaches 0 or below, so it can
            // overshoot by one frame's step.
            self.localPosition += Vector3.down * moveSpeed * Time.deltaTime;
            yield return null;
        }
        // From here on, a click can skip the remaining stages.
        movedIn = true;

        // Each stage waits for the one before it: unveil first, then the experience bar, then the
        // badges.
        yield return StartCoroutine(lootItemSlot.Unveil());

        yield return StartCoroutine(expBar.ExpBarMove());

        yield return StartCoroutine(BadgeFadeIn());
    }

    IEnumerator BadgeFadeIn()
    {
        // Checks each badges index from 0 to 507 and lands each earned badge in turn, 0.3 seconds
        // apart.
        for (int i = 0; i < 508; i++)
        {
            if (GameManager.current.badges[i])
            {
                GameObject bSlot = Instantiate(badgeSlot) as GameObject;
                bSlot.transform.SetParent(badgeArea);
                bSlot.GetComponent<BadgeSlot>().BadgeSetUp((Badge)i);
				yield return StartCoroutine (bSlot.GetComponent<BadgeSlot> ().BadgeLanding ());
				yield return new WaitForSeconds (0.3f);
            }
        }
    }

    IEnumerator MoveOut()
    {
        // Slides up until the anchored y reaches twice the screen height, then deactivates the
        // panel.
        while (self.anchoredPosition.y < (Screen.height * 2))
        {
            self.localPosition += Vector3.up * moveSpeed * Time.deltaTime;
            yield return null;
        }

        gameObject.SetActive(false);
    }

	public void LevelUpFx()
	{
	}
}
