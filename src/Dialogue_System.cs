/*
 * Runs the in-game radio dialogue, objective text and short voice notices for a mission, reached
 * through the static current instance. Other objects call StartDialoge or SmallDialoge with a
 * trigger number, which picks one Dialogues array and hands it to the Converse coroutine. Converse
 * steps through the lines on timers, fills DialogueWindow and logs each line. ObjectiveUpdate
 * rebuilds the objective panel text from the mission type, the GameManager mission presets and
 * counters that other objects raise, and sets won when an objective completes. PlaySmallClip plays
 * a random notice clip, muted while a dialogue runs and during a cooldown hosted on
 * GameObjectList.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using MKGlowSystem;

public class DialogueSystem : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the most recently awoken instance; callers in this class and elsewhere reach
	/// the system through it.
	/// </summary>
	public static DialogueSystem current;

    /// <summary>
    /// Each Dialogues array below is one conversation filled in the inspector, and StartDialoge
    /// maps a trigger number to one of them.
    /// </summary>
    public Dialogues[] intro;
    public Dialogues[] intro2;
    public Dialogues[] dia1;
    public Dialogues[] dia2;
    public Dialogues[] dia3;
    public Dialogues[] dia4;
    public Dialogues[] enterDangerTutorial;
    public Dialogues[] backToWork;
    public Dialogues[] getSerious;
    public Dialogues[] unionCoreRetreat;
    public Dialogues[] dead;
    public Dialogues[] relayStationTutorial;

    public Dialogues[] campain0Complete;

    public Dialogues[] spaceMissionIntro;
    public Dialogues[] spaceMissionCollect;
    public Dialogues[] spaceMissionComplete;
    public Dialogues[] spaceMissionBonus;

    public Dialogues[] collectMissionBonus;

    public Dialogues[] sandCAHIntro;
    public Dialogues[] sandCAHMedtro;
    public Dialogues[] sandCAHComplete;

    public Dialogues[] spaceAssaultIntro;
    public Dialogues[] spaceAssaultComplete;

    public Dialogues[] sandObeliskIntro;
    public Dialogues[] sandObeliskComplete;

    public Dialogues[] sandEscortIntro;
    public Dialogues[] sandEscortComplete;

    public Dialogues[] spaceEscortFail;

    public Dialogues[] towerDefStage;

    public Dialogues[] towerRangeActivation;

    public Dialogues[] towerDmgActivation;

    public Dialogues[] defBaseRangeActivation;

    public Dialogues[] defBaseDmgActivation;

    public Dialogues[] towerLost;

    public Dialogues[] commandRelay;
    public Dialogues[] commandRelayDanger;

    public Dialogues[] forwardBaseDanger;

    public Dialogues[] hitInvisWall;

    public Dialogues[] emergencyRecall;

    public Dialogues[] unionEmergencyWarp;

	public Dialogues[] beginExtraction;

	public Dialogues[] arrivedExtraction;


    /// <summary>
    /// Index of the line Converse is showing. It is shared by all conversations, so it is reset to
    /// 0 whenever a conversation ends or is interrupted.
    /// </summary>
    public int currentDialogues;
	/// <summary>
	/// Indexed by each line's colorPreset cast to int, so it needs an entry for every preset value
	/// that any line uses.
	/// </summary>
	public Color[] factionTextColor;
    /// <summary>
    /// Marks which objective sections ObjectiveUpdate should show, indexed by (int)WinCondition.
    /// Awake replaces it with 9 false slots, and Start may pre-set slot 0.
    /// </summary>
    public bool[] activatedObjs;

    public List<EnviormentalProps> props = new List<EnviormentalProps>();

    public int recallCharges = 1;




    /// <summary>
    /// Objective panel text, cleared and rebuilt from scratch on every ObjectiveUpdate.
    /// </summary>
    public string objText;
    public int destroyedStation;
    /// <summary>
    /// Required station kills; it is private, so only this class sets it.
    /// </summary>
    private int destroyedStationObjAmount = 5;
    public int destroyedBase, destroyedBaseObjAmount = 1;  
    public int destroyedBoss, destroyedBossObjAmount = 1;
    /// <summary>
    /// Also replaced with 9 slots in Awake. Other objects set the Collect_Zone, Escort, Obelisk and
    /// similar flags; ObjectiveUpdate only reads those.
    /// </summary>
    public bool[] currentWinCondition;
    /// <summary>
    /// Set true by a completed primary objective and never cleared in this class, so every later
    /// ObjectiveUpdate keeps adding the retreat line.
    /// </summary>
    public bool won;

    //SoundStuff
    public AudioSource dialogueSound;
    /// <summary>
    /// True from the start of Converse until its last line ends. It gates both SmallDialoge and
    /// PlaySmallClip.
    /// </summary>
    public bool dialoging;

    //Campain Hub Objective progress checker
    bool[] campainDialogue = new bool[10];
    /// <summary>
    /// Other objects set these counters, and ObjectiveUpdate shows collectZoneCount - 1 -
    /// collectedZone as the number of zones left.
    /// </summary>
    public int collectZoneCount, collectedZone;
    /// <summary>
    /// Raised by DeathCount and compared with Obelisk.current.killThreshold in the obelisk
    /// objective.
    /// </summary>
    public int deathCount;
    public int supplyTruckDeployed, supplyTruckKilled;


    //Notice sounds
    public AudioClip[] lackPower;
    /// <summary>
    /// PlaySmallClip samples each clip array at random for its matching SmallAudio value, so an
    /// array must be non-empty before its notice fires.
    /// </summary>
    public AudioClip[] lackHealth;
    public AudioClip[] deployCD;
    public AudioClip[] abilityCD;

    public AudioClip[] hostileIncoming;
    public AudioClip[] markTarget;
    public AudioClip[] nearDeath;

    public AudioClip[] objComplete;
    /// <summary>
    /// Cooldown flag owned by SoundCD; while it is true, PlaySmallClip does nothing.
    /// </summary>
    bool playing;

    /// <summary>
    /// Sets up the singleton and the audio source before any Start runs, so other objects can call
    /// in from their own Start.
    /// </summary>
    private void Awake()
    {
        current = this;
        dialogueSound = GetComponent<AudioSource>();
        // Voice volume is read only here; this class applies no later setting change.
        dialogueSound.volume = SPDatabase.current.playerSetting.VoiceV;
        // Replaces any arrays set in the inspector, so every (int)WinCondition used as an index
        // must be below 9.
        activatedObjs = new bool[9];
        currentWinCondition = new bool[9];
    }

    void Start()
    {
        // Pre-activates slot 0 for space assault missions, so the section keyed by that
        // WinCondition value shows from the first ObjectiveUpdate.
        if (SPDatabase.current.currentMission == CampainMission.Space_AssaultMission)
        {
            activatedObjs[0] = true;
        }
    }

    void OnDisable()
    {
        // Only coroutines and Invokes started on this component stop here; DelayedDialogue and
        // SoundCD run on GameObjectList and carry on.
        StopAllCoroutines();
        CancelInvoke();
    }

    /// <summary>
    /// Starts conversation number triger and cuts off any running one. Example: StartDialoge(12)
    /// while intro is halfway through stops that coroutine and its audio, resets the line index,
    /// then plays spaceMissionComplete from its first line.
    /// </summary>
    public void StartDialoge(int triger)
    {
        if (dialoging) // if already in dialoge. 
        {
            // Stops the running Converse before it can close the window. Without the reset of
            // currentDialogues, the new conversation would start partway through its array.
            StopAllCoroutines();
            dialogueSound.Stop();

            currentDialogues = 0;
        }
       
        // Cases 25, 26, 27 and 40 read their arrays from CampainDialogue.current at call time,
        // while the other cases use this component's inspector arrays. A number with no matching
        // case only logs.
        switch (triger)
        {
            case 0:
                StartCoroutine(Converse(intro));
                break;
            case 1:
                StartCoroutine(Converse(intro2));
                break;
            case 2:
                StartCoroutine(Converse(dia1));
                break;
            case 3:
                StartCoroutine(Converse(dia2));
                break;
            case 4:
                StartCoroutine(Converse(dia3));
                break;
            case 5:
                StartCoroutine(Converse(dia4));
                break;
            case 6:
                StartCoroutine(Converse(enterDangerTutorial));
                break;
            case 7:
                StartCoroutine(Converse(backToWork));
                break;
            case 8:
                StartCoroutine(Converse(relayStationTutorial));
                break;
            case 9:
                StartCoroutine(Converse(campain0Complete));
                break;
            case 10:
                StartCoroutine(Converse(spaceMissionIntro));
                break;
            case 11:
                StartCoroutine(Converse(spaceMissionCollect));
                break;
            case 12:
                StartCoroutine(Converse(spaceMissionComplete));
                break;
            case 13:
                StartCoroutine(Converse(sandObeliskIntro));
                break;
            case 14:
                StartCoroutine(Converse(sandObeliskComplete));
                break;
            case 15:
                StartCoroutine(Converse(sandEscortIntro));
                break;
            case 16:
                StartCoroutine(Converse(sandEscortComplete));
                break;
            case 17:
                StartCoroutine(Converse(spaceEscortFail));
                break;
            case 18:
                StartCoroutine(Converse(getSerious));
                break;
            case 19:
                StartCoroutine(Converse(dead));
                break;
            case 20:
                StartCoroutine(Converse(sandCAHIntro));
                break;
            case 21:
                StartCoroutine(Converse(sandCAHMedtro));
                break;
            case 22:
                StartCoroutine(Converse(sandCAHComplete));
                break;
            case 23:
                StartCoroutine(Converse(spaceAssaultIntro));
                break;
            case 24:
                StartCoroutine(Converse(spaceAssaultComplete));
                break;
            case 25:
                StartCoroutine(Converse(CampainDialogue.current.Intro));
                break;
            case 26:
                StartCoroutine(Converse(CampainDialogue.current.Med));
                break;
            case 27:
                StartCoroutine(Converse(CampainDialogue.current.Complete));
                break;
            case 28:
                StartCoroutine(Converse(unionCoreRetreat));
                break;
            case 29:
                StartCoroutine(Converse(towerDefStage));
                break;
            case 30:
                StartCoroutine(Converse(towerRangeActivation));
                break;
            case 31:
                StartCoroutine(Converse(towerDmgActivation));
                break;
            case 32:
                StartCoroutine(Converse(defBaseRangeActivation));
                break;
            case 33:
                StartCoroutine(Converse(defBaseDmgActivation));
                break;
            case 34:
                StartCoroutine(Converse(towerLost));
                break;
            case 35:
                StartCoroutine(Converse(commandRelay));
                break;
            case 36:
                StartCoroutine(Converse(commandRelayDanger));
                break;
            case 37:
                StartCoroutine(Converse(forwardBaseDanger));
                break;
            case 38:
                StartCoroutine(Converse(spaceMissionBonus));
                break;
            case 39:
                StartCoroutine(Converse(collectMissionBonus));
                break;
            case 40:
                StartCoroutine(Converse(CampainDialogue.current.Med2));
                break;
            case 41:
                StartCoroutine(Converse(hitInvisWall));
                break;
            case 42:
                StartCoroutine(Converse(emergencyRecall));
                break;
            case 43:
                StartCoroutine(Converse(unionEmergencyWarp));
                break;
			case 44:
				StartCoroutine (Converse (beginExtraction));
				break;
			case 45:
				StartCoroutine (Converse (arrivedExtraction));
				break;

			default:
                Debug.Log("error:unknown dialogue");
                break;
        }
    }
    /// <summary>
    /// Shows one line per loop pass (text, color and a portrait on the left or right), then waits
    /// for that line's timer. Example: three lines with timers 2, 3 and 4 keep the window open for
    /// about 9 seconds before it closes and the index returns to 0.
    /// </summary>
    IEnumerator Converse(Dialogues[] dialog)
    {
        DialogueWindow.current.gameObject.SetActive(true);
        dialoging = true;
        while (true)
        {
            // The array must hold at least one line, because this reads the current index before
            // any length check.
            DialogueWindow.current.dialogueText.text = dialog[currentDialogues].dialogue;
			// The line's colorPreset is cast to int to pick its color from factionTextColor.
			DialogueWindow.current.dialogueText.color = factionTextColor[((int)dialog [currentDialogues].colorPreset)];
            // Only one portrait shows at a time: the chosen side is enabled and the other hidden.
            // The activeSelf checks skip SetActive calls when the state already matches.
            switch (dialog[currentDialogues].iconSlot)
            {
                case DialogueIconSlots.Left:
                    if (!DialogueWindow.current.leftIcon.activeSelf)
                    {
                        DialogueWindow.current.leftIcon.SetActive(true);
                    }
                    if (DialogueWindow.current.rightIcon.activeSelf)
                    {
                        DialogueWindow.current.rightIcon.SetActive(false);
                    }
					DialogueWindow.current.leftImage.sprite = dialog[currentDialogues].icon;
                    break;
                case DialogueIconSlots.Right:
                    if (!DialogueWindow.current.rightIcon.activeSelf)
                    {
                        DialogueWindow.current.rightIcon.SetActive(true);
                    }
                    if (DialogueWindow.current.leftIcon.activeSelf)
                    {
                        DialogueWindow.current.leftIcon.SetActive(false);
                    }
					DialogueWindow.current.rightImage.sprite = dialog[currentDialogues].icon;
                    break;
                default:
                    Debug.Log ("Error:Unknown dialogue slot");
                    break;
            }
            
            
            // Each line is logged when it appears, so an interrupted conversation logs only the
            // lines it reached.
            ReferenceKeeper.current.dialogueLogs.RecordDialogue(dialog[currentDialogues]);
            yield return new WaitForSeconds(dialog[currentDialogues].timer); // set next dialog interval
            currentDialogues++;
            // The end check runs after the increment, so the last line stays visible for its full
            // timer before the window hides.
            if (currentDialogues == dialog.Length)
            {
                DialogueWindow.current.gameObject.SetActive(false);
                currentDialogues = 0;
                dialoging = false;
                break;
            }
        }
    }

    /// <summary>
    /// Starts a conversation only when none is running, unlike StartDialoge, which interrupts.
    /// </summary>
    public void SmallDialoge(int index)
    {
        if (!dialoging)   
        {
            StartDialoge(index);
        }
    }


    /// <summary>
    /// Runs on GameObjectList (see ScriptedLevelTrigger), so StopAllCoroutines in StartDialoge
    /// cannot cancel it. Two seconds after the dialogue begins, it calls
    /// UnionCore.current.OrbialStrike whether or not that dialogue is still playing.
    /// </summary>
    public IEnumerator DelayedDialogue(int trig, float delay)    //for scripted level dialogue
    {
        yield return new WaitForSeconds(delay);     //level dialoge
        StartDialoge(trig);

        yield return new WaitForSeconds(2);
        UnionCore.current.OrbialStrike();
    }

    /// <summary>
    /// Trigger 40 resolves to CampainDialogue.current.Med2 when the delay has elapsed.
    /// </summary>
    public void ScriptedLevelTrigger(float delay)
    {
        GameObjectList.current.StartCoroutine(DelayedDialogue(40, delay));
    }





    /// <summary>
    /// Rebuilds the objective text from scratch and decides whether the mission is won. The passed
    /// condition is first flagged in activatedObjs, with Escort as the default. Each section below
    /// appears when its objective is activated, its GameManager mission preset slot is set, or it
    /// matches the current campaign mission. It then shows either the remaining count or a
    /// completion line, and completion sets won only for mission None, Intro_Mission or the
    /// section's own mission.
    /// </summary>
    public void ObjectiveUpdate(WinCondition somet = WinCondition.Escort)      //called by objs who can be objectives, possible win conditions
    {
        objText = string.Empty;

		// Campaign text, when present, heads the panel.
		if(CampainDialogue.current && CampainDialogue.current.string1 != null)  { objText += CampainDialogue.current.string1; }


        activatedObjs[((int)somet)] = true;

        if (activatedObjs[((int)WinCondition.Kill_X_Stations)] || SPDatabase.current.currentMission == CampainMission.Space_AssaultMission || SPDatabase.current.currentMission == CampainMission.Super_Unit)     //Display objective update for spaceCAH and Destroy 5 towers
        {
            // Example: with the required 5 and destroyedStation at 2, this reads Destroy 3 more
            // Towers.
            if (destroyedStationObjAmount > destroyedStation)   //towers remain
            {
				// The Primary Objective label is added only for the three listed missions.
				if(SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Space_AssaultMission || SPDatabase.current.currentMission == CampainMission.Super_Unit) { objText += "\n<color=lime>Primary Objective:</color> "; }
				objText += "\nDestroy " + (destroyedStationObjAmount - destroyedStation) + " more Towers.";
            }
            else if (activatedObjs[((int)WinCondition.Kill_X_Stations)])
            {
                // Completion is handled here only when the Kill_X_Stations slot is active.
                objText += "\nDestroy Stations objective complete";
                currentWinCondition[((int)WinCondition.Kill_X_Stations)] = true;
                // Mission None and Intro_Mission treat any completed section as a win.
                if (SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Necessary amount of structures were neutralized, you may extract commander unit near forward base");
                }
                // The campainDialogue flags make each completion dialogue play only once; later
                // updates skip these blocks while the text still reports completion.
                if (!campainDialogue[0] && SPDatabase.current.currentMission == CampainMission.Intro_Mission)
                {
                    // Converse sets dialoging before its first yield, so the PlaySmallClip call
                    // right after this finds a dialogue running and plays nothing.
                    StartDialoge(9);
                    campainDialogue[0] = true;
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Necessary amount of structures were neutralized, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
                if (!campainDialogue[1] && SPDatabase.current.currentMission == CampainMission.Space_AssaultMission)
                {
                    StartDialoge(24);
                    campainDialogue[1] = true;
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Necessary amount of structures were neutralized, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
                // Super_Unit and Trap share dialogue 27, which is
                // CampainDialogue.current.Complete.
                if (!campainDialogue[2])//campaign 2
                {
                    if(SPDatabase.current.currentMission == CampainMission.Super_Unit || SPDatabase.current.currentMission == CampainMission.Trap)
                    {
                        StartDialoge(27);
                        campainDialogue[2] = true;
                        won = true;
                        ReferenceKeeper.current.pickUpPanel.UpdateObjective("Necessary amount of structures were neutralized, you may extract commander unit near forward base");
                        PlaySmallClip(SmallAudio.Main_Obj_Complete);
                    }
                }
            }
        }
        // The base and boss sections follow the station pattern: a remaining count while the
        // counter falls short, otherwise a completion line that records currentWinCondition and
        // may set won.
        if ((activatedObjs[((int)WinCondition.Kill_Base)]) || SPDatabase.current.currentMission == CampainMission.Kill_Base)
        {
            // Example: destroyedBaseObjAmount 1 and destroyedBase 0 reads Destroy 1 more enemy
            // bases.
            if (destroyedBaseObjAmount > destroyedBase)   //bases remain
            {
				if( SPDatabase.current.currentMission == CampainMission.Kill_Base) { objText += "\n<color=lime>Primary Objective:</color> "; }
                objText += "\nDestroy " + (destroyedBaseObjAmount - destroyedBase) + " more enemy bases.";
            }
            else
            {
                objText += "\nDestroy bases objective complete";
                currentWinCondition[((int)WinCondition.Kill_Base)] = true;
                if (SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Kill_Base)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Enemy headquater neutralized, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
            }
        }
        if (activatedObjs[((int)WinCondition.Kill_Boss)] || SPDatabase.current.currentMission == CampainMission.Kill_Boss)
        {
            if (destroyedBossObjAmount > destroyedBoss)   //Boss and minions remain
            {
				if( SPDatabase.current.currentMission == CampainMission.Kill_Boss) { objText += "\n<color=lime>Primary Objective:</color> "; }
                objText += "\nDestroy " + (destroyedBossObjAmount - destroyedBoss) + " more enemy bosses.";
            }
            else
            {
                objText += "\nDestroy bosses objective complete";
                currentWinCondition[((int)WinCondition.Kill_Boss)] = true;
                if (SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Kill_Boss)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Enemy commander neutralized, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
            }
        }
        //objectives coming from level generator
        if (GameManager.current.missionPresets[2] || SPDatabase.current.currentMission == CampainMission.Space_Mission)
        {
            // Collect_Zone and the later flags are only read here; they choose between progress
            // text and completion text.
            if (!currentWinCondition[(int)WinCondition.Collect_Zone])
            {
                if (SPDatabase.current.currentMission == CampainMission.Space_Mission)
                { objText += "\n<color=lime>Primary Objective:</color> "; }
                // Example: collectZoneCount 5 and collectedZone 1 reads At least 3 more, since the
                // target counts one zone fewer than the total.
                objText += "\nInvestigate target zones\nAt least " + (DialogueSystem.current.collectZoneCount - 1 - DialogueSystem.current.collectedZone) + " more";
            }
            else if (currentWinCondition[(int)WinCondition.Collect_Zone])
            {
                objText += "\nRecon objective complete";
                if (SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Space_Mission)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Scouting complete, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
            }
        }
        // The escort header is added before the completion check, so it shows in both states,
        // unlike the other sections.
        if (GameManager.current.missionPresets[0] || SPDatabase.current.currentMission == CampainMission.Space_Escort_Mission)
        {
			if(SPDatabase.current.currentMission == CampainMission.Space_Escort_Mission) {objText += "\n<color=lime>Primary Objective:</color> ";}
            if (!currentWinCondition[(int)WinCondition.Escort])
            {
                objText += "\nEscort vehicle to its destination";
            }
            else if (currentWinCondition[(int)WinCondition.Escort])
            {
                objText += "\nEscort objective complete";
                if (SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Space_Escort_Mission)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("The vehicle has reached its destination, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
            }
        }
        if (GameManager.current.missionPresets[3] || SPDatabase.current.currentMission == CampainMission.Sand_Oblisk_Mission)
        {
            if (!currentWinCondition[(int)WinCondition.Obelisk])
            {
                if (SPDatabase.current.currentMission == CampainMission.Sand_Oblisk_Mission)
                { objText += "\n<color=lime>Primary Objective:</color> "; }
                // Example: killThreshold 10 and deathCount 4 reads destory 7 more units.
                objText += "\ndestory " + (Obelisk.current.killThreshold - deathCount +1) + " more units";
            }
            else if (currentWinCondition[(int)WinCondition.Obelisk])
            {
                objText += "\nObelisk Activated";
                if (SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Sand_Oblisk_Mission)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Eternal relic activated, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
            }
        }
        if (GameManager.current.missionPresets[1] || SPDatabase.current.currentMission == CampainMission.Sand_CAH_Mission)
        {
            if (!currentWinCondition[(int)WinCondition.Capture_and_hold])
            {
				if(SPDatabase.current.currentMission == CampainMission.Sand_CAH_Mission) { objText += "\n<color=lime>Primary Objective:</color> "; }
                objText += "\nDeploy Command Relay at target location and defend";
				// A call that passes Capture_and_hold before the relay is held adds the failure
				// line, and only to this rebuild.
				if (somet == WinCondition.Capture_and_hold)
				{
					objText += "\nFailed to defend relay";
				}
            }
            else if (currentWinCondition[(int)WinCondition.Capture_and_hold])
            {
                objText += "\nRelay Successively defended";
                if(SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Sand_CAH_Mission)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Relay Successively defended, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
            }
        }
        if (GameManager.current.missionPresets[9] || SPDatabase.current.currentMission == CampainMission.Sand_SupplyTruck)
        {
            if (!currentWinCondition[(int)WinCondition.Kill_SupplyTruck])
            {
				if(SPDatabase.current.currentMission == CampainMission.Sand_SupplyTruck) { objText += "\n<color=lime>Primary Objective:</color> "; }
                // Example: 4 trucks deployed and 1 killed reads Destory 3 more supply vehicle.
                objText += "\nDestory " + (supplyTruckDeployed - supplyTruckKilled).ToString() + " more supply vehicle";
            }
            else if (currentWinCondition[(int)WinCondition.Kill_SupplyTruck])
            {
                objText += "\nSupply Chain disrupted.";
                if (SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Sand_SupplyTruck)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Supply disrupted, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
            }
        }
        if (GameManager.current.missionPresets[10] || SPDatabase.current.currentMission == CampainMission.Sand_Survial)
        {
            if (!currentWinCondition[(int)WinCondition.Survival])
            {
				if(SPDatabase.current.currentMission == CampainMission.Sand_Survial) { objText += "\n<color=lime>Primary Objective:</color> "; }
                objText += "\nSurvive!";
            }
            else if (currentWinCondition[(int)WinCondition.Survival])
            {
                objText += "\nSurvived onslaught.";
                if (SPDatabase.current.currentMission == CampainMission.None || SPDatabase.current.currentMission == CampainMission.Intro_Mission || SPDatabase.current.currentMission == CampainMission.Sand_Survial)
                {
                    won = true;
                    ReferenceKeeper.current.pickUpPanel.UpdateObjective("Survived, you may extract commander unit near forward base");
                    PlaySmallClip(SmallAudio.Main_Obj_Complete);
                }
            }
        }

        // Because won persists, once any section has set it every later rebuild repeats the
        // retreat line and the notice.
        if (won)
        {
            objText += "\n<color=lime>Retreat to the Forward Base</color>";
			ReferenceKeeper.current.notice.NoticeText("Primary objective completed, you may recall to your forward base from tactical view (hotkey'M') for extraction. ", Color.green);
        }

        // The panel receives the complete text in one call at the end of each rebuild.
        ReferenceKeeper.current.objPanel.SetMenu("Objectives:", objText);
    }

    /// <summary>
    /// Counts a unit death, then refreshes the obelisk progress while that objective is still open.
    /// It passes Escort, the same value as the default, which also flags the Escort slot in
    /// activatedObjs.
    /// </summary>
    public void DeathCount()
    {
        deathCount++;
        if (GameManager.current.missionPresets[3] || SPDatabase.current.currentMission == CampainMission.Sand_Oblisk_Mission)
        {
            if (!DialogueSystem.current.currentWinCondition[(int)WinCondition.Obelisk])
            {
                DialogueSystem.current.ObjectiveUpdate(WinCondition.Escort);
            }
        }
    }

    /// <summary>
    /// Plays one random clip for the notice type and is skipped while a dialogue runs or during the
    /// cooldown. Random.Range with ints excludes its upper bound, so the index spans 0 to Length -
    /// 1. The cooldown starts even for an unmatched value that plays nothing.
    /// </summary>
    public void PlaySmallClip(SmallAudio sa)
    {
        if (!dialoging && !playing)
        {
            switch (sa)
            {
                case SmallAudio.AbilityCD:
                    dialogueSound.PlayOneShot(abilityCD[UnityEngine.Random.Range(0, abilityCD.Length)]);
                    break;
                case SmallAudio.DeployCD:
                    dialogueSound.PlayOneShot(deployCD[UnityEngine.Random.Range(0, deployCD.Length)]);
                    break;
                case SmallAudio.HostileIncoming:
                    dialogueSound.PlayOneShot(hostileIncoming[UnityEngine.Random.Range(0, hostileIncoming.Length)]);
                    break;
                case SmallAudio.LackHealth:
                    dialogueSound.PlayOneShot(lackHealth[UnityEngine.Random.Range(0, lackHealth.Length)]);
                    break;
                case SmallAudio.LackPower:
                    dialogueSound.PlayOneShot(lackPower[UnityEngine.Random.Range(0, lackPower.Length)]);
                    break;
                case SmallAudio.MarkTarget:
                    dialogueSound.PlayOneShot(markTarget[UnityEngine.Random.Range(0, markTarget.Length)]);
                    break;
                case SmallAudio.NearDeath:
                    dialogueSound.PlayOneShot(nearDeath[UnityEngine.Random.Range(0, nearDeath.Length)]);
                    break;
                case SmallAudio.Main_Obj_Complete:
                    dialogueSound.PlayOneShot(objComplete[UnityEngine.Random.Range(0, objComplete.Length)]);
                    break;
                default:
                    break;
            }
            // Because this runs on GameObjectList, StopAllCoroutines on this component cannot cut
            // the cooldown off mid-wait and leave playing stuck at true.
            GameObjectList.current.StartCoroutine(SoundCD());
        }
    }

    /// <summary>
    /// Keeps playing true for as long as the shared yield instruction
    /// GameObjectList.current.fifteen takes.
    /// </summary>
    IEnumerator SoundCD()
    {
        playing = true;
        yield return GameObjectList.current.fifteen;
        playing = false;
    }
}

/// <summary>
/// Serializable, so arrays of lines can be edited in the inspector.
/// </summary>
[Serializable]
public class Dialogues
{
    public Sprite icon;    //dictates which mini portrait to use
    public float timer;    //duration of time this text is visible
    public string dialogue;
    public ColorPresets colorPreset;    //List dictates which color preset to use
    public DialogueIconSlots iconSlot;           //which side the portrait is shown on
}

public class EquipSlot : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

}
