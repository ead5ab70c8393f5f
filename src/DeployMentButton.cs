/*
 * Drives one deployment slot, chosen by bNumber, whose settings come from
 * SPDatabase.current.deploy. Charges build up one per cooldown, up to maxStoredCast. The bars and
 * the grey-out show charge progress and whether the cost can be met. Deploy, reached from the
 * slot's hotkey in Update or called from outside, checks charges and either player mana or, when
 * MobileBase flag 50 is set, base hit points, then passes the slot to player.SetDeployment.
 * CheckConditions runs the same tests without deploying, and PayUp spends a charge and the cost.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeployMentButton : CastingButton 
{
	public int bNumber;
	public float cD = 2f;
	public int storedCast;
	public int maxStoredCast;
	public float cDTimer;
	public float cDReciprical;
	public float cost;
	public Player player;
	private TeamUtility.IO.AxisConfiguration aixs;
	

	private string m_inputConfigName = "Default";
	private string m_axisConfigName = "Deployment ";

	void Awake ()
	{
		// A slot with no configured item removes its own button object.
		if(!SPDatabase.current.deploy[bNumber].item)
		{
			Destroy(gameObject);
			return;
		}
	}

	void Start () 
	{
		player = Human.current;
		cD = SPDatabase.current.deploy[bNumber].coolDown;
		cDTimer = cD;
		// Cached so Update can turn the timer into a fill fraction by multiplying; a cooldown of 2
		// gives 0.5.
		cDReciprical = 1/cD;
		maxStoredCast = SPDatabase.current.deploy[bNumber].maxStoredCast;
		// Pools twice the slot's charge cap of its unit type, for example 6 units when
		// maxStoredCast is 3.
		GameObjectList.current.InitializeUnitPooling(SPDatabase.current.deploy[bNumber].itemType, maxStoredCast*2);
		RenewImage();
		// Builds the axis name from the 1-based slot, so bNumber 0 reads "Deployment 1". In this
		// class the axis is used only for the hotkey label in the tooltip.
		m_axisConfigName += (bNumber+1).ToString();
		aixs = TeamUtility.IO.InputManager.GetAxisConfiguration(m_inputConfigName, m_axisConfigName);
		innerBarMax.fillAmount = maxStoredCast*innerReciprocal;
		innerBarCur.fillAmount = storedCast*innerReciprocal;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!animating)
		{
			// The timer only runs while charges are below the cap, so a full slot keeps cDTimer
			// where it is. Each time the timer drops below zero, one charge is added and the timer
			// restarts at cD.
			if(storedCast < maxStoredCast)
				cDTimer -= Time.deltaTime;
			if(cDTimer < 0)
			{
				storedCast++;
				cDTimer = cD;
				innerBarCur.fillAmount = storedCast*innerReciprocal;
			}
			// Shows progress toward the next charge: with cD 2 and cDTimer 0.5 the fill is 1 -
			// 0.5*0.5 = 0.75.
			outerBar.fillAmount = 1 - cDTimer*cDReciprical;
			// Flag 50 (sacrificial mode) switches the affordability test from player mana to base
			// hit points. Both comparisons are strict, so a resource exactly equal to the cost
			// keeps the current colour state.
			if(MobileBase.current.currentBool[50] == false)
			{
				if(player.currentMana > SPDatabase.current.deploy[bNumber].cost && greyOut)
					ColorReturn();
				else
				if(player.currentMana < SPDatabase.current.deploy[bNumber].cost && !greyOut)
					GreyingOut();
			}
			else
			{
				if(MobileBase.current.hitPoints > SPDatabase.current.deploy[bNumber].cost && greyOut)
					ColorReturn();
				else
				if(MobileBase.current.hitPoints < SPDatabase.current.deploy[bNumber].cost && !greyOut)
					GreyingOut();
			}
		}
        // Each slot polls its own named button, mapping slots 0 to 3 to Deployment 1 to 4; any
        // other bNumber has no hotkey. Polling sits outside the animating check, so the hotkey
        // still responds during animation.
        switch (bNumber)
        {
            case 0:
                if (TeamUtility.IO.InputManager.GetButtonDown("Deployment 1"))
                {
                    Deploy();
                }
                break;
            case 1:
                if (TeamUtility.IO.InputManager.GetButtonDown("Deployment 2"))
                {
                    Deploy();
                }
                break;
            case 2:
                if (TeamUtility.IO.InputManager.GetButtonDown("Deployment 3"))
                {
                    Deploy();
                }
                break;
            case 3:
                if (TeamUtility.IO.InputManager.GetButtonDown("Deployment 4"))
                {
                    Deploy();
                }
                break;
            default:
                break;
        }
	}

	public void RenewImage()
	{
		if(SPDatabase.current.deploy[bNumber].item)
		{
			// Picks the first icon entry whose type matches the slot's unit type.
			icon.sprite = SPDatabase.current.iconList.Find(x => x.type == SPDatabase.current.deploy[bNumber].itemType).icon;
		}
	} 

	public void Deploy()
	{
		// Nothing happens while the mobile base is inactive in the hierarchy; otherwise any
		// start-up deploy help is destroyed first.
		if(!MobileBase.current.gameObject.activeInHierarchy)
			return;
		if(StartUpHelp.deployHelp)
		{
			Destroy(StartUpHelp.deployHelp.gameObject);
		}
		if(MobileBase.current.currentBool[50] == true) //Sacrificial Mode.
		{
			if(storedCast > 0 && MobileBase.current.hitPoints >= SPDatabase.current.deploy[bNumber].cost)
			{
				// This path takes no charge and no cost; PayUp is what spends them.
				player.SetDeployment(bNumber);
			}
			else
			if(storedCast <= 0)
			{
				string resultCD = "Unit under construction";
				ErrorText.current.ShowError(resultCD);
				DialogueSystem.current.PlaySmallClip(SmallAudio.DeployCD);
			}
			else
			if(MobileBase.current.hitPoints < SPDatabase.current.deploy[bNumber].cost)
			{
				string resultHP = "Insufficient hitpoints " + SPDatabase.current.deploy[bNumber].cost.ToString("F1") + " is required, currently " + MobileBase.current.hitPoints.ToString("F1") + " is availible";
				ErrorText.current.ShowError(resultHP);
				DialogueSystem.current.PlaySmallClip(SmallAudio.LackHealth);
			}
		}
		else
		{
			if(storedCast > 0 && player.currentMana >= SPDatabase.current.deploy[bNumber].cost)
			{
				player.SetDeployment(bNumber);
			}
			else
			if(storedCast <= 0)
			{
				string result = "Unit under construction";
				ErrorText.current.ShowError(result);
				DialogueSystem.current.PlaySmallClip(SmallAudio.DeployCD);
			}
			else
			if(MobileBase.current.currentBool[48] == true) //Orbital Recharge
			{
				player.SetDeployment(bNumber);
				storedCast--;
				innerBarCur.fillAmount = storedCast*innerReciprocal;
				player.currentMana -= SPDatabase.current.deploy[bNumber].cost;
				if(!MobileBase.current.incomingRecharge)
				{
					MobileBase.current.StartCoroutine(MobileBase.current.OribitalRecharge());
					MobileBase.current.incomingRecharge = true;
				}
			}
			else
			if(player.currentMana < SPDatabase.current.deploy[bNumber].cost)
			{
				string result = "Insufficient Power " + SPDatabase.current.deploy[bNumber].cost.ToString("F1") + " is required, currently " + player.currentMana.ToString("F1") + " is availible";
				ErrorText.current.ShowError(result);
				DialogueSystem.current.PlaySmallClip(SmallAudio.LackPower);
			}
		}
	}

	/// <summary>
	/// Returns whether a deployment may go ahead, showing the same error text and sound as Deploy
	/// when it refuses; nothing is spent here.
	/// </summary>
	public bool CheckConditions()
	{
		if(MobileBase.current.currentBool[50] == true) //Sacrificial Mode.
		{
			if(storedCast > 0 && MobileBase.current.hitPoints >= SPDatabase.current.deploy[bNumber].cost)
			{
				return true;
			}
			else
			if(storedCast <= 0)
			{
				string resultCD = "Unit under construction";
				ErrorText.current.ShowError(resultCD);
				DialogueSystem.current.PlaySmallClip(SmallAudio.DeployCD);
				return false;
			}
			else
			if(MobileBase.current.hitPoints < SPDatabase.current.deploy[bNumber].cost)
			{
				string resultHP = "Insufficient hitpoints " + SPDatabase.current.deploy[bNumber].cost.ToString("F1") + " is required, currently " + MobileBase.current.hitPoints.ToString("F1") + " is availible";
				ErrorText.current.ShowError(resultHP);
				DialogueSystem.current.PlaySmallClip(SmallAudio.LackHealth);
				return false;
			}
		}
		if(storedCast > 0 && player.currentMana >= SPDatabase.current.deploy[bNumber].cost)
		{
			return true;
		}
		else
		if(storedCast <= 0)
		{
			string result = "Unit under construction";
			ErrorText.current.ShowError(result);
			DialogueSystem.current.PlaySmallClip(SmallAudio.DeployCD);
			return false;
		}
		else
		if(MobileBase.current.currentBool[48] == true) //Orbital Recharge
		{
			// Orbital Recharge lets a charged slot pass even when mana falls short of the cost.
			return true;
		}
		if(player.currentMana < SPDatabase.current.deploy[bNumber].cost)
		{
			string result = "Insufficient Power " + SPDatabase.current.deploy[bNumber].cost.ToString("F1") + " is required, currently " + player.currentMana.ToString("F1") + " is availible";
			ErrorText.current.ShowError(result);
			DialogueSystem.current.PlaySmallClip(SmallAudio.LackPower);
			return false;
		}
		return false;
	}

	/// <summary>
	/// Spends one charge and the cost. In sacrificial mode the cost comes from base hit points and
	/// the defence display is refreshed; otherwise it comes from player mana.
	/// </summary>
	public void PayUp()
	{
        storedCast--;
        innerBarCur.fillAmount = storedCast * innerReciprocal;
        if (MobileBase.current.currentBool[50] == true) //Sacrificial Mode.
        {
            MobileBase.current.hitPoints -= SPDatabase.current.deploy[bNumber].cost;
            MobileBase.current.UpdateDefDisplay();
        }
        else
        {
            player.currentMana -= SPDatabase.current.deploy[bNumber].cost;
            // With Orbital Recharge, mana dropping below zero starts a recharge coroutine unless
            // one is already pending.
            if(MobileBase.current.currentBool[48] && player.currentMana < 0 && !MobileBase.current.incomingRecharge)
            {
                MobileBase.current.StartCoroutine(MobileBase.current.OribitalRecharge());
                MobileBase.current.incomingRecharge = true;
            }
        }
	}

	public void MouseOverDescriptions()
	{
		// The description adds the cost rounded to a whole number (F0) and the positive key of the
		// slot's axis as the hotkey.
		ReferenceKeeper.current.objPanel.SetMenu(
			SPDatabase.current.deploy[bNumber].itemName, 
			SPDatabase.current.deploy[bNumber].itemDescription + "\nUnit will automatically engage nearby enemies\nPower Cost: " + SPDatabase.current.deploy[bNumber].cost.ToString("F0") + "\nHotkey: " + aixs.positive);
	}
	
	public void MouseOverCancel()
	{
	}
}
