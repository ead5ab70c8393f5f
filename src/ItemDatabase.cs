using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using System.Linq;

using Random = UnityEngine.Random;

[System.Serializable]
public class BaseItemProperty
{
    //HP
    public float maxHP;
    //ES
    public float maxES;

    public ItemTypes iType;
}
/// <summary>
/// Singleton that builds the equipment slot views from saved items, grants post-battle loot, and
/// spends the four decree currencies on item changes.
/// </summary>
public class ItemDatabase : MonoBehaviour {

    public static ItemDatabase current;

    public GameObject[] slotObjs;

    public GameObject[] abilityObjs;
    public GameObject[] deployObjs;
    public GameObject[] armorObjs;
    public GameObject[] weaponObjs;

    public InventSlot[] slotLinks;

    public InventSlot[] abilityLinks;
    public InventSlot[] deployLinks;
    public InventSlot[] armorLinks;
    public InventSlot[] weaponLinks;

    //current item slot to use, shows the last changed item
    public int curAbilitySlot = 0;
    public int curDeploySlot = 0;
    public int curArmorSlot = 0;
    public int curWeaponSlot = 0;

    int decreeInsightRewarded = 0;
    int decreeObedienceRewarded = 0;
    int decreeBetrayalRewarded = 0;
    int decreeChaosRewarded = 0;
    //all the available perks, this will get sorted among other options when an item drop is created
    public List <ItemPerks> itemPerks = new List<ItemPerks>();

    //this is a list of all the perks that exists on an item
    public List<ItemPerks> existingPerks = new List<ItemPerks>();

    public bool overLevelPenalty = false;
    public float expBoost = 0;
    //misc stats for display

    public List<ItemTypeStats> itemTypeStats = new List<ItemTypeStats>();

    //roll weight of each item tier
    public int[] tierRatio = new int[]
    {
        49,
        36,
        25,
        16,
        9,
        4,
        1
    };

    // Use this for initialization
    void Awake () {
        // One stats entry per item type value, cast from 0 to 70, so each entry's index matches
        // its type.
        for(int i = 0; i < 71; i++)
        {
            itemTypeStats.Add(new ItemTypeStats((ItemTypes)i));
        }
        // Set before calling UpdateEmpty so anything that reads ItemDatabase.current during that
        // call sees this instance.
        current = this;
        SPDatabase.current.UpdateEmpty();
    }

    private void Start()
    {
        // Perk ids 0 to 358; AddPerk copies and filters this list, so no perk can be rolled until
        // Start has filled it.
        for (int i = 0; i < 359; i++)
        {
            itemPerks.Add(new ItemPerks(i));
        }

        // Slot arrays must exist before FullRelink indexes them with linkedSlot and linkedEquip,
        // and items are compiled after they are placed.
        SlotRenew();

        FullRelink();

        FullCompile();
        

        if(SPDatabase.current.generateLoot)
        {
            //first found all the decree from badges after battle
            CalculateBadgeRewards();

            SPDatabase.current.AwardExp();

            //randomly pick an item or generate an item if the inventory is not full
            if (SPDatabase.current.items.Count < 15)
            {
                BaseItem tempItem;
                // The first argument depends on the highest win condition met: 6 when condition 2
                // is met, else 5 for condition 1, else 3.
                if(GameManager.current.winConditionCompleted[2])
                {
                    tempItem = new BaseItem(6, GameManager.current.totalRarityMod, GameManager.current.totalCommandMod, SPDatabase.current.dangerLevel);
                }
                else if (GameManager.current.winConditionCompleted[1])
                {
                    tempItem = new BaseItem(5, GameManager.current.totalRarityMod, GameManager.current.totalCommandMod, SPDatabase.current.dangerLevel);
                }
                else
                {
                    tempItem = new BaseItem(3, GameManager.current.totalRarityMod, GameManager.current.totalCommandMod, SPDatabase.current.dangerLevel);
                }
                LootInfoPanel.current.generatedItem = tempItem;
                SPDatabase.current.items.Add(tempItem);
                //new item link
                if (FindEmptySlot(slotLinks) != -1)
                {
                    tempItem.ItemCompile();
                    tempItem.slotLinked = true;
                    // FindEmptySlot is run again here; nothing has changed since the check above,
                    // so it returns the same index.
                    tempItem.linkedSlot = FindEmptySlot(slotLinks);
                }
                if(SPDatabase.current.items.Count == 15)
                {
                    string msg = "Inventory Full";
                    ErrorText.current.ShowError(msg);
                }
            }

            // Each reward truncates toward zero. For example, danger 10 with 2 picked up and a 0.5
            // quantity mod gives (3 + 2) * 1.5 = 7.5, which becomes 7. Pickup index 0 is insight,
            // 2 obedience, 1 betrayal and 3 chaos.
            decreeInsightRewarded += (int) ((SPDatabase.current.dangerLevel * 0.3f + SPDatabase.current.decreesPickUp[0]) * (1 + GameManager.current.totalQuantityMod));
            if (decreeInsightRewarded > 0)
            {
                SPDatabase.current.decreeInsight += decreeInsightRewarded;
                LootInfoPanel.current.insight.SetActive(true);
                LootInfoPanel.current.insight.GetComponentInChildren<Text>().text = decreeInsightRewarded.ToString();
            }

            decreeObedienceRewarded += (int)((SPDatabase.current.dangerLevel * 0.3f + SPDatabase.current.decreesPickUp[2]) * (1 + GameManager.current.totalQuantityMod));
            if (decreeObedienceRewarded > 0)
            {
                SPDatabase.current.decreeObedience += decreeObedienceRewarded;
                LootInfoPanel.current.obedience.SetActive(true);
                LootInfoPanel.current.obedience.GetComponentInChildren<Text>().text = decreeObedienceRewarded.ToString();
            }

            decreeBetrayalRewarded += (int)((SPDatabase.current.dangerLevel * 0.3f + SPDatabase.current.decreesPickUp[1]) * (1 + GameManager.current.totalQuantityMod));
            if (decreeBetrayalRewarded > 0)
            {
                SPDatabase.current.decreeBetrayal += decreeBetrayalRewarded;
                LootInfoPanel.current.betrayal.SetActive(true);
                LootInfoPanel.current.betrayal.GetComponentInChildren<Text>().text = decreeBetrayalRewarded.ToString();
            }

            decreeChaosRewarded += (int)((SPDatabase.current.dangerLevel * 0.3f + SPDatabase.current.decreesPickUp[3]) * (1 + GameManager.current.totalQuantityMod));
            if (decreeChaosRewarded > 0)
            {
                SPDatabase.current.decreeChaos += decreeChaosRewarded;
                LootInfoPanel.current.chaos.SetActive(true);
                LootInfoPanel.current.chaos.GetComponentInChildren<Text>().text = decreeChaosRewarded.ToString();
            }
            OutofLevelCanvas.current.UpdateDecreeDisplay();

            //reset generateLoot flag
            SPDatabase.current.generateLoot = false;
        }
        else
        {
            // With no loot the panel is destroyed, yet the MoveIn call at the end of Start still
            // goes through LootInfoPanel.current.
            Destroy(LootInfoPanel.current.gameObject);
            
        }

        // Pickups are cleared whether or not loot was generated, so they never carry over into the
        // next battle.
        System.Array.Clear(SPDatabase.current.decreesPickUp, 0, SPDatabase.current.decreesPickUp.Length);

        // Relinked again so the newly generated item appears in its slot.
        FullRelink();

        // Each current slot points at the first empty slot, or at 0 when every slot of that kind
        // is full.
        if (FindEmptySlot(abilityLinks) != -1)
        {
            curAbilitySlot = FindEmptySlot(abilityLinks);
        }
        else
        {
            curAbilitySlot = 0;
        }

        if (FindEmptySlot(deployLinks) != -1)
        {
            curDeploySlot = FindEmptySlot(deployLinks);
        }
        else
        {
            curDeploySlot = 0;
        }

        if (FindEmptySlot(armorLinks) != -1)
        {
            curArmorSlot = FindEmptySlot(armorLinks);
        }
        else
        {
            curArmorSlot = 0;
        }

        if (FindEmptySlot(weaponLinks) != -1)
        {
            curWeaponSlot = FindEmptySlot(weaponLinks);
        }
        else
        {
            curWeaponSlot = 0;
        }

        if(SPDatabase.current.items.Count >= 15)
        {
            string msg = "Inventory Maxed!";
            ErrorText.current.ShowError(msg);
        }

        // Saving happens after the generateLoot flag is reset, so the reward cannot be collected
        // again after a reload.
        SPDatabase.current.Save();
        LootInfoPanel.current.StartCoroutine(LootInfoPanel.current.MoveIn());

    }
    /// <summary>
    /// Turns on exactly the first maxSlot, maxAbility, maxDeploy, maxArmor and maxWeapon objects
    /// and rebuilds the link arrays at those sizes; each object array must hold at least that many
    /// entries.
    /// </summary>
    public void SlotRenew ()
    {
        //disable the relevant slot of an item that needs to be connected
        foreach (GameObject shownslot in slotObjs)
        {
            shownslot.SetActive(false);
        }

        //create a list of all available equip slot, insert in empty slot and dupe as needed
        slotLinks = new InventSlot[SPDatabase.current.maxSlot];
        for (int j = 0; j < SPDatabase.current.maxSlot; j++)
        {
            slotObjs[j].SetActive(true);
            slotLinks[j] = slotObjs[j].GetComponent<InventSlot>();
        }

        //ability skill slot
        //disable the relevant slot of an item that needs to be connected
        foreach (GameObject shownslot in abilityObjs)
        {
            shownslot.SetActive(false);
        }
        abilityLinks = new InventSlot[SPDatabase.current.maxAbility];
        for (int j = 0; j < SPDatabase.current.maxAbility; j++)
        {
            abilityObjs[j].SetActive(true);
            // Equipment slots keep their InventSlot behind a SlotRef, while basic slots carry the
            // InventSlot component directly.
            abilityLinks[j] = abilityObjs[j].GetComponent<SlotRef>().slot;
        }

        //deployment skill slot
        //disable the relevant slot of an item that needs to be connected
        foreach (GameObject shownslot in deployObjs)
        {
            shownslot.SetActive(false);
        }

        deployLinks = new InventSlot[SPDatabase.current.maxDeploy];
        for (int j = 0; j < SPDatabase.current.maxDeploy; j++)
        {
            deployObjs[j].SetActive(true);
            deployLinks[j] = deployObjs[j].GetComponent<SlotRef>().slot;
        }

        //armor slot
        //disable the relevant slot of an item that needs to be connected
        foreach (GameObject shownslot in armorObjs)
        {
            shownslot.SetActive(false);
        }
        armorLinks = new InventSlot[SPDatabase.current.maxArmor];
        for (int j = 0; j < SPDatabase.current.maxArmor; j++)
        {
            armorObjs[j].SetActive(true);
            armorLinks[j] = armorObjs[j].GetComponent<SlotRef>().slot;
        }

        //weapon slot
        //disable the relevant slot of an item that needs to be connected
        foreach (GameObject shownslot in weaponObjs)
        {
            shownslot.SetActive(false);
        }
        weaponLinks = new InventSlot[SPDatabase.current.maxWeapon];
        for (int j = 0; j < SPDatabase.current.maxWeapon; j++)
        {
            weaponObjs[j].SetActive(true);
            weaponLinks[j] = weaponObjs[j].GetComponent<SlotRef>().slot;
        }
    }

    public void FullCompile()
    {
        //run compile for each item
        foreach (BaseItem comp in SPDatabase.current.items)
        {
            comp.ItemCompile();
        }


        SPDatabase.current.HullCombinedCompile();
    }

    //relinking everything in the right order
    public void FullRelink ()
    {

        //turn all links to be visible before using theres contents
        foreach (InventSlot theslot in slotLinks)
        {
            theslot.gameObject.SetActive(true);
            theslot.thisItem = new BaseItem();
        }

        foreach (InventSlot theslot in abilityLinks)
        {
            theslot.gameObject.SetActive(true);
            theslot.thisItem = new BaseItem();
        }
        foreach (InventSlot theslot in deployLinks)
        {
            theslot.gameObject.SetActive(true);
            theslot.thisItem = new BaseItem();
        }
        foreach (InventSlot theslot in armorLinks)
        {
            theslot.gameObject.SetActive(true);
            theslot.thisItem = new BaseItem();
        }
        foreach (InventSlot theslot in weaponLinks)
        {
            theslot.gameObject.SetActive(true);
            theslot.thisItem = new BaseItem();
        }

        //run the item linking script to the prefabs

        //basic slots
        foreach (BaseItem link in SPDatabase.current.items)
        {
            if (link.slotLinked)
            {
                //give items customized reference
                slotLinks[link.linkedSlot].thisItem = link;
                //change icon on this prefab according to item
                slotLinks[link.linkedSlot].RenewImage();
            }

            if (link.equipLinked)
            {

                // An item with several of these tags fills the same linkedEquip index in each
                // matching slot kind and in the matching saved array.
                if (Array.Exists(link.tags, x => x == GeneralTags.Deployment))
                {
                    deployLinks[link.linkedEquip].thisItem = link;
                    deployLinks[link.linkedEquip].RenewImage();
                    SPDatabase.current.deploy[link.linkedEquip] = link;
                }

                if (Array.Exists(link.tags, x => x == GeneralTags.Ability))
                {
                    abilityLinks[link.linkedEquip].thisItem = link;
                    abilityLinks[link.linkedEquip].RenewImage();
                    SPDatabase.current.ability[link.linkedEquip] = link;
                }

                if (Array.Exists(link.tags, x => x == GeneralTags.Hull))
                {
                    armorLinks[link.linkedEquip].thisItem = link;
                    armorLinks[link.linkedEquip].RenewImage();
                    SPDatabase.current.armor[link.linkedEquip] = link;
                }

                if (Array.Exists(link.tags, x => x == GeneralTags.Weapon))
                {
                    weaponLinks[link.linkedEquip].thisItem = link;
                    weaponLinks[link.linkedEquip].RenewImage();
                    SPDatabase.current.weapon[link.linkedEquip] = link;
                }


            }
        }

        //disable links that doesnt contain an item
        foreach (InventSlot theslot in slotLinks)
        {
            // The slot stays visible only when the item's item flag is set, so the empty
            // placeholders from the clearing step are hidden.
            theslot.gameObject.SetActive(theslot.thisItem.item);
            theslot.RenewImage();
        }

        foreach (InventSlot theslot in abilityLinks)
        {
            theslot.gameObject.SetActive(theslot.thisItem.item);
            theslot.RenewImage();
        }
        foreach (InventSlot theslot in deployLinks)
        {
            theslot.gameObject.SetActive(theslot.thisItem.item);
            theslot.RenewImage();
        }
        foreach (InventSlot theslot in armorLinks)
        {
            theslot.gameObject.SetActive(theslot.thisItem.item);
            theslot.RenewImage();
        }
        foreach (InventSlot theslot in weaponLinks)
        {
            theslot.gameObject.SetActive(theslot.thisItem.item);
            theslot.RenewImage();
        }


    }

    /// <summary>
    /// Returns the index of the first slot with no item, or -1 when every slot holds one or the
    /// array is empty.
    /// </summary>
    public int FindEmptySlot(InventSlot[] slots)
    {
        for (int i = 0; i < slots.Length; i++)
        {
            if (!slots[i].thisItem.item)
            {
                return i;
            }
        }

        return -1;

    }


    //---------functions for pickup based on roll rate---------

    public void AddPerk(BaseItem item, int tier, bool positive)
    {
        //make a temp instance of perk list
        List<ItemPerks> perksAvail = new List<ItemPerks>(itemPerks);
        
        //create a temp instance of item's perk
        List<ItemPerks> existedPerks = item.posiSlots.Concat(item.negaSlots).ToList();

        //----------step 1 remove the rarity----------
        for (int i = perksAvail.Count -1; i >= 0; i--)
        {
            if (perksAvail[i].perkTier != tier)
            {
                perksAvail.RemoveAt(i);
            }
        }

        //----------step 1.5 remove opposite positivity----------
        for (int i = perksAvail.Count - 1; i >= 0; i--)
        {
            if (perksAvail[i].positivePerk != positive)
            {
                perksAvail.RemoveAt(i);
            }
        }



        //---------step 2 remove the wrong requirements: tags----------
        for (int i = perksAvail.Count - 1; i >= 0; i--)
        {
            foreach (GeneralTags tag in perksAvail[i].tags)
            {
                //if the requirement doesnt show up at all in the items tag, remove
                if(!Array.Exists(item.tags, x => x == tag))
                {
                    perksAvail.RemoveAt(i);
                    break;
                }
            }
        }

        //---------step 3 remove invalid tag combinations, also remove unique option already used----------
        if (existedPerks.Count > 0)
        {
            foreach (ItemPerks existedPerk in existedPerks)
            {
                // A unique perk that shares a class with any existing perk is removed; a
                // non-unique one is removed only when its sign differs from that existing perk.
                if(existedPerk.perkClass != PerkClass.none)
                {

                    List<ItemPerks> classMatched = perksAvail.FindAll(x => x.perkClass == existedPerk.perkClass);
                    foreach (ItemPerks classTag in classMatched)
                    {
                        if (classTag.uniquePerk)
                        {
                            //remove if the perk is unique, then it cannot be used twice
                            perksAvail.Remove(classTag);
                        }
                        else if (classTag.positivePerk != existedPerk.positivePerk)
                        {
                            //remove if the perk is not unque, but the positivity changes
                            perksAvail.Remove(classTag);
                        }
                    }
                }
                
            }
        }


        //---------step 4 roll a new item from perksAvail----------
        int totalWeight = 0;

        foreach (ItemPerks perk in perksAvail)
        {
            totalWeight += perk.rarityWeight;
        }

        // Picks in the range 0 to totalWeight minus 1; the check uses >=, so a 0 roll picks the
        // first perk even when that perk's weight is 0. If no perk survives the filters, nothing
        // is added.
        int randomNumber = Random.Range(0, totalWeight);
        int intervalCounter = 0;
        foreach (ItemPerks perk in perksAvail)
        {
            intervalCounter += perk.rarityWeight;

            if (intervalCounter >= randomNumber)
            {
                if(positive)
                {
                    item.posiSlots.Add(perk);
                }
                else
                {
                    item.negaSlots.Add(perk);
                }

                break;
            }
        }
    }
    //---------end functions for pickup based on roll rate---------

    //add or reroll 
    public void DecreeInsight (BaseItem ite)
    {
        //check if the item reached its max tier
        if (ite.currentTier >= ite.maxTier)
        {
            //the item is already at mak tier
            string msg = "this item reached its max tier of " + ite.currentTier.ToString();

            ErrorText.current.ShowError(msg);

            return;
        }

        //check if the player can afford the decree
        if ((int) Math.Pow((double) (ite.currentTier + 1), 2) > SPDatabase.current.decreeInsight)
        {
            //insufficient decree
            string msg = "Insufficient decree, " + Math.Pow((double)(ite.currentTier + 1), 2).ToString() + " is required";

            ErrorText.current.ShowError(msg);

            return;
        }

        //check if the item is intervened
        if (ite.intervenetionRemain <= 0)
        {
            //intervention remaining less than zero
            string msg = "Intervention exhausted";

            ErrorText.current.ShowError(msg);

            return;
        }

        // The cost is taken before currentTier goes up, so it matches the price that was checked.
        SPDatabase.current.decreeInsight -= (int)Math.Pow((double)(ite.currentTier + 1), 2);

        ite.currentTier += 1;

        //reduce intervention count
        ite.intervenetionRemain -= 1;

        //-----pick a new tier of item-----

        float partSum = 0;

        //skip the first slot (tier 0), since the an item cannot have an effect at tier 0
        for (int i = 1; i <= ite.currentTier; ++i)
        {
            // At tier 3 this sums 36 + 25 + 16 = 77.
            partSum += tierRatio[i];
        }

        float randomNumber = Random.Range(0, partSum);
        int tempInt = ite.currentTier;
        float intervalCounter = 0;
        // The walk starts at the highest tier, so the first tier with a weight of 16 covers a
        // larger share of the roll. With a sum of 77, a roll of 16 or less picks tier 3.
        while (tempInt > 0)
        {
            intervalCounter += tierRatio[tempInt];

            if (intervalCounter >= randomNumber)
            {
                AddPerk(ite, tempInt, true);

                AddPerk(ite, tempInt, false);

                break;
            }
            tempInt--;
        }

        

        ite.ItemCompile();
        OutofLevelCanvas.current.UpdateDecreeDisplay();

        SPDatabase.current.Save();
    }

    //reroll the positive perks, keeping their tiers
    public void DecreeObedience(BaseItem ite)
    {
        //check if the item can get intervention, tier 0 cannot be modified
        if (ite.currentTier == 0)
        {
            string msg = "Error: Nothing to modify";

            ErrorText.current.ShowError(msg);

            return;
        }

        //check if the player can afford the decree
        if ((int)Math.Pow((double)(ite.currentTier), 2) > SPDatabase.current.decreeObedience)
        {
            //insufficient decree
            string msg = "Insufficient decree, " + Math.Pow((double)(ite.currentTier), 2).ToString() + " is required";

            ErrorText.current.ShowError(msg);

            return;
        }

        //check if the item is intervened
        if (ite.intervenetionRemain <= 0)
        {
            //intervention remaining less than zero
            string msg = "Intervention exhausted";

            ErrorText.current.ShowError(msg);

            return;
        }

        SPDatabase.current.decreeObedience -= (int)Math.Pow((double)(ite.currentTier), 2);

        //reduce intervention count
        ite.intervenetionRemain -= 1;

        //grab the tier of positive slots
        int[] temp = new int[ite.posiSlots.Count];

        int index = 0;
        foreach (ItemPerks posi in ite.posiSlots)
        {
            temp[index] = posi.perkTier;
            index++;
        }

        //clean the positive slot, then add items based on originally saved tier
        ite.posiSlots = new List<ItemPerks>();
        // Rerolling one by one lets each new perk be filtered against the ones already added in
        // this loop.
        for (int i = 0; i < temp.Length; ++i)
        {
            AddPerk(ite, temp[i], true);
        }

        ite.ItemCompile();
        OutofLevelCanvas.current.UpdateDecreeDisplay();

        SPDatabase.current.Save();
    }

    //reroll the negative perks, keeping their tiers
    public void DecreeBetrayal(BaseItem ite)
    {
        //check if the item can get intervention, tier 0 cannot be modified
        if (ite.currentTier == 0)
        {
            string msg = "Error: Nothing to modify";

            ErrorText.current.ShowError(msg);

            return;
        }

        //check if the player can afford the decree
        if ((int)Math.Pow((double)(ite.currentTier), 2) > SPDatabase.current.decreeBetrayal)
        {
            //insufficient decree
            string msg = "Insufficient decree, " + Math.Pow((double)(ite.currentTier), 2).ToString() + " is required";

            ErrorText.current.ShowError(msg);

            return;
        }

        //check if the item is intervened
        if (ite.intervenetionRemain <= 0)
        {
            //intervention remaining less than zero
            string msg = "Intervention exhausted";

            ErrorText.current.ShowError(msg);

            return;
        }

        SPDatabase.current.decreeBetrayal -= (int)Math.Pow((double)(ite.currentTier), 2);

        //reduce intervention count
        ite.intervenetionRemain -= 1;

        //grab the tier of negative slots
        int[] temp = new int[ite.negaSlots.Count];

        int index = 0;
        foreach (ItemPerks posi in ite.negaSlots)
        {
            temp[index] = posi.perkTier;
            index++;
        }

        //clean the negative slot, then add items based on originally saved tier
        ite.negaSlots = new List<ItemPerks>();
        for (int i = 0; i < temp.Length; ++i)
        {
            AddPerk(ite, temp[i], false);
        }

        ite.ItemCompile();
        OutofLevelCanvas.current.UpdateDecreeDisplay();

        SPDatabase.current.Save();
    }

    //remove a random slot, then pick a new tier of item
    public void DecressChaos(BaseItem ite)
    {
        //check if the item can get intervention, tier 0 and 1 cannot be modified
        if (ite.currentTier < 2)
        {
            string msg = "Error: Nothing to modify";

            ErrorText.current.ShowError(msg);

            return;
        }

        //check if the player can afford the decree
        if ((int)Math.Pow((double)(ite.currentTier), 2) > SPDatabase.current.decreeChaos)
        {
            //insufficient decree
            string msg = "Insufficient decree, " + Math.Pow((double)(ite.currentTier), 2).ToString() + " is required";

            ErrorText.current.ShowError(msg);

            return;
        }

        //check if the item is intervened
        if (ite.intervenetionRemain <= 0)
        {
            //intervention remaining less than zero
            string msg = "Intervention exhausted";

            ErrorText.current.ShowError(msg);

            return;
        }

        SPDatabase.current.decreeChaos -= (int)Math.Pow((double)(ite.currentTier), 2);

        //reduce intervention count
        ite.intervenetionRemain -= 1;

        //-----remove an existing items-----

        //ite.posi/nega may hold fewer perks than the tier when an earlier roll added nothing

        int totalWeight = Math.Min(ite.posiSlots.Count, ite.negaSlots.Count);

        int randomNumber = Random.Range(0, totalWeight);

        if (totalWeight > 0)
        {
            ite.posiSlots.RemoveAt(randomNumber);
            ite.negaSlots.RemoveAt(randomNumber);
        }

        //-----pick a new tier of item-----

        float partSum = 0;

        //skip the first slot (tier 0), since the an item cannot have an effect at tier 0
        for (int i = 1; i <= ite.currentTier; ++i)
        {
            partSum += tierRatio[i];
        }

        float tierRoll = Random.Range(0, partSum);
        int tempInt = ite.currentTier;
        float intervalCounter = 0;
        while (tempInt > 0)
        {
            intervalCounter += tierRatio[tempInt];

            if (intervalCounter >= tierRoll)
            {
                AddPerk(ite, tempInt, true);

                AddPerk(ite, tempInt, false);

                break;
            }
            tempInt--;
        }

        ite.ItemCompile();
        OutofLevelCanvas.current.UpdateDecreeDisplay();

        SPDatabase.current.Save();
    }

    private void CalculateBadgeRewards()
    {
        //check every badge and if the badge was encountered (not null), check the database
        for (int i = 0; i < 508; ++i)
        {
            if (GameManager.current.badges[i])
            {
                // Reads badge.rewards straight from the result, so every badge that was met needs
                // a matching entry in badgeInfo.
                BadgeInfo badge = Array.Find(SPDatabase.current.badgeInfo, element => (int)element.badge == i);
                Debug.Log(badge.badge);
                switch(badge.rewards)
                {
                    case RewardType.Decree_of_Betrayal:
                        decreeBetrayalRewarded += (int)badge.rewardMag;
                        break;

                    case RewardType.Decree_of_Chaos:
                        decreeChaosRewarded += (int)badge.rewardMag;
                        break;

                    case RewardType.Decree_of_Insight:
                        decreeInsightRewarded += (int)badge.rewardMag;
                        break;

                    case RewardType.Decree_of_Obedience:
                        decreeObedienceRewarded += (int)badge.rewardMag;
                        break;

                    case RewardType.Exp:
                        expBoost += badge.rewardMag;
                        break;

                    case RewardType.Item_Command:
                        GameManager.current.totalCommandMod += badge.rewardMag;
                        break;

                    // Item max tier rewards are matched here but grant nothing.
                    case RewardType.Item_Max_Tier:
                        break;

                    case RewardType.Item_Rarity:
                        GameManager.current.totalRarityMod += badge.rewardMag;
                        break;

                    default:
                        Debug.Log("unknown rewards" + badge.badge.ToString());
                        break;
                }
                SPDatabase.current.playerBadges[i]++;
            }
        }
    }
}
