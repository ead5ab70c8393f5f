/*
 * Drives one node of a skill-tree UI, with buttonID tying it to a skill point. On Start it builds
 * the point, picks an icon and color preset from the point's first mod, registers itself in
 * PlayerSkills.current.totalSkillButtons, and shows itself as learned if
 * SPDatabase.current.currentSkills already holds a point with its ID. Learning takes two clicks:
 * the first click on an eligible node swaps in a confirm sprite, and the second adds the point to
 * currentSkills and spends one free point. CancelSelect backs out of the confirm step. SkillCheck
 * allows a node with a free point available that is not yet learned and is the origin or has a
 * learned neighbour, in either direction of the connection lists.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class SkillButton : MonoBehaviour
{
    /// <summary>
    /// Index into PlayerSkills.current.totalSkillButtons and the ID matched against skillPointID
    /// and connectedPoints entries, so it must lie within that array's bounds.
    /// </summary>
    public int buttonID;
    /// <summary>
    /// Start replaces it with a new BaseSkillPoint built from buttonID, so any inspector value is
    /// overwritten.
    /// </summary>
    public BaseSkillPoint skillPoint;
    /// <summary>
    /// Set by Start for saved points or by the second Clicked branch; SkillCheck rejects learned
    /// nodes and reads this flag on neighbouring buttons.
    /// </summary>
    public bool learned;
    /// <summary>
    /// Root node: SkillCheck accepts it without any learned neighbour, and Start gives it a green
    /// marker while no skills are learned.
    /// </summary>
    public bool origin;
    /// <summary>
    /// True between the first and second accepted click; CancelSelect clears it and restores the
    /// normal sprite.
    /// </summary>
    public bool confirming;
    /// <summary>
    /// Normal sprite, restored after the confirm sprite. AssignGraphics overwrites it for
    /// recognised mods; keynote points and unmatched mods keep the inspector sprite.
    /// </summary>
    public Sprite buttonImage;
    /// <summary>
    /// Cast to int and used as the index into unlearnedColorSet and learnedColorSet, so each
    /// preset's integer value must be a valid index in both arrays.
    /// </summary>
    public ColorPresets gColor;
    /// <summary>
    /// Marker instantiated as a child of the origin button when the tree starts empty.
    /// </summary>
    GameObject greenCircle;
    // Start is called before the first frame update
    void Start()
    {
        // Must exist before AssignGraphics, which reads its keynote flag and mods[0], and before
        // the learned-state loop below.
        skillPoint = new BaseSkillPoint(buttonID);
        // Runs before the two Image lines below because they read the buttonImage and gColor it
        // chooses.
        AssignGraphics();
        // Registers this button under its ID so other buttons' SkillCheck can read its learned
        // flag through connectedPoints.
        PlayerSkills.current.totalSkillButtons[buttonID] = gameObject;
        gameObject.GetComponent<Image>().sprite = buttonImage;
        // Starts with the unlearned color; the loop below switches to the learned color when a
        // saved point matches.
        gameObject.GetComponent<Image>().color = OutofLevelCanvas.current.unlearnedColorSet[(int)gColor];
        // Marks the node learned when a point with the same ID is already in currentSkills. A
        // duplicated ID in that list gives one circle per copy.
        foreach (BaseSkillPoint point in SPDatabase.current.currentSkills)
        {
            if (point.skillPointID == buttonID)
            {
                learned = true;
                gameObject.GetComponent<Image>().color = OutofLevelCanvas.current.learnedColorSet[(int)gColor];
                // Instantiated at the button's position; SetParent without the second argument
                // keeps the world position, so the circle stays over the button under
                // Circles.current.self.
                GameObject circles = Instantiate(Circles.current.circle, transform.position, Quaternion.identity);
                circles.transform.SetParent(Circles.current.self);
                if (skillPoint.notable)
                {
                    circles.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
                }
                // Checked after notable, so a point that is both notable and keynote ends with a
                // 2x circle rather than 1.5x.
                if (skillPoint.keynote)
                {
                    circles.transform.localScale = new Vector3(2f, 2f, 2f);
                }
            }
        }
        // Only notable points enlarge the button itself; keynote affects only the circle size
        // above.
        if (skillPoint.notable)
        {
            transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
        }
        // The green marker appears only on the origin while currentSkills is empty, which points
        // out the starting node of an empty tree.
        if (origin && SPDatabase.current.currentSkills.Count == 0)
        {
            greenCircle = Instantiate(OutofLevelCanvas.current.greenCircle);
            greenCircle.transform.SetParent(transform);
            // Position is set after parenting so the marker sits on the button's world position.
            greenCircle.transform.position = transform.position;
        }
    }
    /// <summary>
    /// Shows the point name as title and a body of "Index:" plus the ID, a blank line, then the
    /// description; for buttonID 12 the body begins "Index:12" followed by two line breaks. The
    /// tooltip is anchored to this button's transform.
    /// </summary>
    public void UpdateTooltip()
    {
        OutofLevelCanvas.current.smallTooltip.SetResourceTip(skillPoint.name, "Index:" + buttonID.ToString() + "\n" + "\n" + skillPoint.SkillPointDescription(), transform);
    }
    /// <summary>
    /// Two-step learn. If SkillCheck fails, nothing changes, including confirming. The first
    /// passing click only marks the choice, and a later passing click while confirming commits it.
    /// SkillCheck is evaluated again in the else-if, so eligibility is rechecked rather than
    /// reused.
    /// </summary>
    public void Clicked()
    {
        if (SkillCheck() && !confirming)
        {
            
            // Swaps to the confirm sprite held by the SPDatabase found on the
            // GameController-tagged object; CancelSelect or a committed learn puts buttonImage
            // back.
            confirming = true;
            gameObject.GetComponent<Image>().sprite = GameObject.FindWithTag("GameController").GetComponent<SPDatabase>().confirmImage;
        }
        else if(SkillCheck() && confirming)
        {
            // Commit step: mark learned, record the point in currentSkills, restore the normal
            // sprite with the learned color, and spawn a circle. confirming is left true, but once
            // learned is true SkillCheck fails, so further clicks do nothing.
            learned = true;
            // Adding to currentSkills makes this point count for the reverse connection search in
            // other buttons' SkillCheck.
            SPDatabase.current.currentSkills.Add(skillPoint);
            gameObject.GetComponent<Image>().sprite = buttonImage;
            gameObject.GetComponent<Image>().color = OutofLevelCanvas.current.learnedColorSet[(int)gColor];
            GameObject circles = Instantiate(Circles.current.circle, transform.position, Quaternion.identity);
            circles.transform.SetParent(Circles.current.self);
            // Here a notable circle scales to 1.3, while Start uses 1.5 for notable points already
            // saved. A keynote point still ends at 2 because that check comes second.
            if (skillPoint.notable)
            {
                circles.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
            }
            if (skillPoint.keynote)
            {
                circles.transform.localScale = new Vector3(2f, 2f, 2f);
            }
            // Spends one point. SkillCheck required it to be above zero, so the count does not
            // drop below zero through this path. For example, 3 free points become 2 and the label
            // reads "Remaining Point:2".
            PlayerSkills.current.freeSkillPoints -= 1;
            RemainSkillPointText.current.text.text = "Remaining Point:" + PlayerSkills.current.freeSkillPoints.ToString();
            // Called after the new point is added to currentSkills, so it sees the updated list.
            SPDatabase.current.UpdateEmpty();
        }
    }
    /// <summary>
    /// Restores the normal sprite only when a confirm was pending, and always hides the small
    /// tooltip.
    /// </summary>
    public void CancelSelect()
    {
        if (confirming)
        {
            confirming = false;
            gameObject.GetComponent<Image>().sprite = buttonImage;
        }
        OutofLevelCanvas.current.smallTooltip.gameObject.SetActive(false);
    }
    /// <summary>
    /// A node is eligible only with a free point and while unlearned. An origin passes at once.
    /// Otherwise it passes if any of its own connectedPoints refers to a learned button, or if any
    /// point in currentSkills lists this buttonID among its connectedPoints. For example, button 7
    /// with connectedPoints {3, 8} passes when button 8 is learned. It also passes when saved point
    /// 5 lists 7 but 7 does not list 5.
    /// </summary>
    public bool SkillCheck()
    {
        if (PlayerSkills.current.freeSkillPoints > 0 && learned == false)
        {
            if (origin)
            {
                return true;
            }
            // Looks up each neighbour by ID in totalSkillButtons, so every connected ID must have
            // a registered button. Iterating backwards does not change the result because any
            // match returns true.
            for (int i = skillPoint.connectedPoints.Length - 1; i >= 0; i--)
            {
                if (PlayerSkills.current.totalSkillButtons[skillPoint.connectedPoints[i]].GetComponent<SkillButton>().learned == true)
                {
                    return true;
                }
            }
            // Reverse search for one-sided links: finds learned points that name this button even
            // if this point's own list does not name them.
            for (int i = SPDatabase.current.currentSkills.Count - 1; i >= 0; i--)
            {
                if (Array.Exists(SPDatabase.current.currentSkills[i].connectedPoints, element => element == buttonID) == true)
                {
                    return true;
                }
            }
        }
        // Reached with zero free points, an already learned node, or no learned link in either
        // direction.
        return false;
    }

    /// <summary>
    /// Keynote points skip the icon mapping and only get ColorPresets.None. Other points use
    /// mods[0]: when modTrait is false, the switch on modifier picks the icon by stat and the color
    /// by family. Ballistic, armor and HP-recovery mods get Empire_Green; energy and immobilization
    /// mods get Federation_Red; rail, deflector, ES, mana and piercing mods get Union_Blue; generic
    /// stats get None. When modTrait is true, the modBool switch is used instead. Non-keynote
    /// points must have at least one mod.
    /// </summary>
    private void AssignGraphics()
    {
        if(skillPoint.keynote == true) 
        {
            gColor = ColorPresets.None;
        }
        else if (skillPoint.mods[0].modTrait == false)
        {
            // Flat, Percent and Scale variants of the same stat share the same icon and color, so
            // each group of cases differs only in the enum value matched.
            switch (skillPoint.mods[0].modifier) 
            {
                // Aim mods use the aim icon with no faction color.
                case Mod_Subclass_Value.Aim_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.aim;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Aim_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.aim;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Aim_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.aim;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Area mods use the aoe icon with no faction color; Splash_Range further down
                // shares this icon.
                case Mod_Subclass_Value.AOE_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.aoe;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.AOE_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.aoe;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.AOE_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.aoe;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Armor mods use the armor icon and count as Empire_Green, the same as ballistic
                // damage.
                case Mod_Subclass_Value.Armor_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.armor;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Armor_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.armor;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Armor_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.armor;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                // Buff_Effect has only one variant and no faction color.
                case Mod_Subclass_Value.Buff_Effect:
                    {
                        buttonImage = OutofLevelCanvas.current.buff;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Penetration mods share one icon across the three damage families; only the color
                // separates them. Ballistic here is Empire_Green, energy is Federation_Red and
                // rail is Union_Blue.
                case Mod_Subclass_Value.Ballistic_Penetration_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Ballistic_Penetration_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Ballistic_Penetration_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                // Ballistic damage uses the shared dmg icon with Empire_Green.
                case Mod_Subclass_Value.BallisticDMG_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.BallisticDMG_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.BallisticDMG_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                // Ballistic resist and resist-rating mods use the resist icon in the ballistic
                // color.
                case Mod_Subclass_Value.BallisticDMG_Resist_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.BallisticDMG_Resist_Rating_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.BallisticDMG_Resist_Rating_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                // Damage_Taken_Scale uses the shield icon with no faction color, unlike the
                // Union_Blue deflector cases that follow.
                case Mod_Subclass_Value.Damage_Taken_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Deflector rating and threshold mods all use the shield icon in Union_Blue.
                case Mod_Subclass_Value.DeflectorRating_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.DeflectorRating_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.DeflectorRating_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.DeflectorThreshold_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.DeflectorThreshold_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.DeflectorThreshold_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // Damage mods not tied to one damage family use the dmg icon with no faction
                // color.
                case Mod_Subclass_Value.DMG_Effect_Efficiency_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.DMG_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.DMG_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Deploy delay mods use the deploy icon with no faction color.
                case Mod_Subclass_Value.Deploy_Delay_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.deploy;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Deploy_Delay_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.deploy;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Deploy_Delay_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.deploy;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Energy penetration, damage and resist mods all take Federation_Red, while their
                // icons follow the stat.
                case Mod_Subclass_Value.Energy_Penetration_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.Energy_Penetration_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.Energy_Penetration_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.EnergyDMG_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.EnergyDMG_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.EnergyDMG_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                // Energy resist mods use the resist icon in Federation_Red.
                case Mod_Subclass_Value.EnergyDMG_Resist_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.EnergyDMG_Resist_Rating_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.EnergyDMG_Resist_Rating_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                // Every ES mod, including its recovery and recovery-delay variants, uses the
                // shield icon in Union_Blue.
                case Mod_Subclass_Value.ES_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Recov_CurrentPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Recov_Delay_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Recov_Delay_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Recov_Delay_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Recov_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Recov_LostPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Recov_MaxPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ES_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // Fire-rate mods use the firerate icon with no faction color.
                case Mod_Subclass_Value.FireRate_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.firerate;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.FireRate_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.firerate;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.FireRate_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.firerate;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Plain HP mods get no faction color, while the HP recovery cases below get
                // Empire_Green with the hpRegen icon.
                case Mod_Subclass_Value.HP_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.hp;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.HP_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.hp;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.HP_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.hp;
                        gColor = ColorPresets.None;
                        break;
                    }
                // HP recovery variants (current, flat, lost, max, percent-scale, scale) all use
                // hpRegen in Empire_Green.
                case Mod_Subclass_Value.HP_Recov_CurrentPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.HP_Recov_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.HP_Recov_LostPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.HP_Recov_MaxPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.HP_Recov_PercentScale:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.HP_Recov_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                // Immobilization efficiency mods use the statusEffect icon in Federation_Red; the
                // enum names with the double underscore are matched exactly as declared.
                case Mod_Subclass_Value.Immobilization_Efficiency__Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.Immobilization_Efficiency__Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.Immobilization_Efficiency__Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                // Immobilization resist uses the statusResist icon, keeping Federation_Red.
                case Mod_Subclass_Value.Immobilization_Resist_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.statusResist;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.Immobilization_Resist_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.statusResist;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                // Mana reuses the hp icon, and Union_Blue is what tells it apart from plain HP on
                // the tree.
                case Mod_Subclass_Value.Mana_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.hp;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Mana_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.hp;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // Mana recovery reuses the hpRegen icon, in Union_Blue rather than the
                // Empire_Green used for HP recovery.
                case Mod_Subclass_Value.Mana_Recov_CurrentPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Mana_Recov_MaxPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Mana_Recov_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Mana_Recov_LostPercent:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Mana_Recov_PercentScale:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Mana_Recov_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.hpRegen;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // Mana_Scale comes after the recovery cases but maps the same way as Mana_Flat and
                // Mana_Percent.
                case Mod_Subclass_Value.Mana_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.hp;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // Mana cost mods use the cost icon in Union_Blue.
                case Mod_Subclass_Value.ManaCost_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.cost;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ManaCost_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.cost;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.ManaCost_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.cost;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // Move-speed mods use the move icon with no faction color.
                case Mod_Subclass_Value.MoveSpeed_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.move;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.MoveSpeed_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.move;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.MoveSpeed_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.move;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Piercing efficiency and resist mods use the status icons in Union_Blue.
                case Mod_Subclass_Value.Piercing_Efficiency_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Piercing_Efficiency_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Piercing_Efficiency_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Piercing_Resist_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.statusResist;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Piercing_Resist_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.statusResist;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // PrimaryDefense_Percent uses the shield icon with no faction color.
                case Mod_Subclass_Value.PrimaryDefense_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Rail penetration, damage and resist mods all take Union_Blue.
                case Mod_Subclass_Value.Rail_Penetration_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Rail_Penetration_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Rail_Penetration_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.penetrat;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.RailDMG_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.RailDMG_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.RailDMG_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.dmg;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.RailDMG_Resist_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.RailDMG_Resist_Rating_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.RailDMG_Resist_Rating_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.resist;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // Reactive mods all use the reflect icon, and their color follows the damage
                // family they react to. Ballistic and suppression are Empire_Green, energy and
                // immobilization are Federation_Red, and rail and piercing are Union_Blue.
                case Mod_Subclass_Value.Reactive_BallisticDMG_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Reactive_BallisticDMG_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Reactive_Suppression_Efficiency_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Reactive_EnergyDMG_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.Reactive_EnergyDMG_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.Reactive_Immobilization_Efficiency_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                case Mod_Subclass_Value.Reactive_RailDMG_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Reactive_RailDMG_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                case Mod_Subclass_Value.Reactive_Piercing_Efficiency_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.Union_Blue;
                        break;
                    }
                // Recharge mods use the cd icon with no faction color.
                case Mod_Subclass_Value.Recharge_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.cd;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Recharge_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.cd;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Recharge_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.cd;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Reduced_DMG_Taken_Percent uses the shield icon with no faction color, like
                // Damage_Taken_Scale.
                case Mod_Subclass_Value.Reduced_DMG_Taken_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.shield;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Reflect_Percent shares the reflect icon with the reactive mods but has no
                // faction color.
                case Mod_Subclass_Value.Reflect_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.reflect;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Splash_Range:
                    {
                        buttonImage = OutofLevelCanvas.current.aoe;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Suppression efficiency uses statusEffect in Empire_Green, the ballistic family
                // color.
                case Mod_Subclass_Value.Suppression_Efficiency_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Suppression_Efficiency_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Suppression_Efficiency_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.statusEffect;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                // The resist cases are matched with the enum's Supression spelling as declared.
                case Mod_Subclass_Value.Supression_Resist_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.statusResist;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                case Mod_Subclass_Value.Supression_Resist_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.statusResist;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                // Unit lifespan mods use the lifeSpan icon with no faction color.
                case Mod_Subclass_Value.Unit_LifeSpan_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.lifeSpan;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Unit_LifeSpan_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.lifeSpan;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.Unit_LifeSpan_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.lifeSpan;
                        gColor = ColorPresets.None;
                        break;
                    }
                // Weapon range mods use the reach icon with no faction color.
                case Mod_Subclass_Value.WeaponRange_Flat:
                    {
                        buttonImage = OutofLevelCanvas.current.reach;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.WeaponRange_Percent:
                    {
                        buttonImage = OutofLevelCanvas.current.reach;
                        gColor = ColorPresets.None;
                        break;
                    }
                case Mod_Subclass_Value.WeaponRange_Scale:
                    {
                        buttonImage = OutofLevelCanvas.current.reach;
                        gColor = ColorPresets.None;
                        break;
                    }
                // An unmatched modifier leaves buttonImage and gColor at their inspector values
                // and logs an error line followed by the modTrait flag.
                default:
                    {
                        Debug.Log("Error:unassigned graphics");
                        Debug.Log(skillPoint.mods[0].modTrait);
                        break;
                    }
            }
        }
        else
        {
            // Trait mods are keyed by modBool rather than modifier; both listed traits share the
            // drop icon and differ only in color.
            switch (skillPoint.mods[0].modBool)
            {
                // Additional_Ability gets Federation_Red.
                case Mod_Subclass_Bool.Additional_Ability:
                    {
                        buttonImage = OutofLevelCanvas.current.drop;
                        gColor = ColorPresets.Federation_Red;
                        break;
                    }
                // Additional_Deployment gets Empire_Green.
                case Mod_Subclass_Bool.Additional_Deployment:
                    {
                        buttonImage = OutofLevelCanvas.current.drop;
                        gColor = ColorPresets.Empire_Green;
                        break;
                    }
                // An unmatched trait keeps the inspector values and logs the unmatched modBool
                // value after the error line.
                default:
                    {
                        Debug.Log("Error:unassigned graphics");
                        Debug.Log(skillPoint.mods[0].modBool);
                        break;
                    }
            }
        }
    }
}
