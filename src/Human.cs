/*
 * Adds placement of deployments by clicking on the full map while the game is paused. Update calls
 * DeployCheck only while paused and a deployment index is pending. A left click that passes the
 * button's conditions, hits ground and lies in range spawns the unit and pays for it, and a right
 * click cancels. Start may add a starting fortress, and stations lists the PlayerStation objects
 * that widen the deployment range and serve as retreat points.
 */
using UnityEngine;
using System.Collections.Generic;
using TeamUtility.IO;

public class Human : Player
{
    public static Human current;
    Ray mouseRay;
    RaycastHit mouseHit;

    public List<PlayerStation> stations = new List<PlayerStation>();

    //--------------------------------------------------------------------
    public override void Awake()
    {
        base.Awake();

        current = this;
    }

    //--------------------------------------------------------------------
    void Update()
    {
        if (GameManager.paused && deploying > -1)
            DeployCheck();
    }

    //--------------------------------------------------------------------
    void Start()
    {
        if (GameManager.current.missionPresets[11] && SPDatabase.current.currentMission != CampainMission.Super_Unit)
        {
            // The fortress gets its own copy of basicDeployBool, so setting flags 56 and 39 here
            // leaves the database array unchanged; flag 39 is the one DecideWhatToDo requires
            // before it chases focusTar.
            WorldObject worldObject = AddUnitWithDelay(ItemTypes.BasicFortress, MobileBase.current.self.position, Quaternion.identity, 10, SPDatabase.current.basicDeployMod, SPDatabase.current.basicDeployBool);
            worldObject.baseBool = new bool[65];
            System.Array.Copy(SPDatabase.current.basicDeployBool, worldObject.baseBool, 65);
            worldObject.baseBool[56] = true;
            worldObject.baseBool[39] = true;
            AI.current.DefenderPowerUp(20);
        }
    }

    //--------------------------------------------------------------------
    void DeployCheck()
    {
        // The four checks short-circuit in order, so the raycast and the range test, which can
        // show an error, only run after a click whose button conditions hold.
        if (InputManager.GetMouseButtonDown(0)
            && ReferenceKeeper.current.deploymentButtons[deploying].CheckConditions()
            && Physics.Raycast(FullmapCam.current.cam.ScreenPointToRay(InputManager.mousePosition), out mouseHit, 200, GameManager.current.groundMask)
            && DeployRangeCheck(mouseHit.point))
        {
            AddUnitWithDelay(SPDatabase.current.deploy[deploying].itemType, mouseHit.point, Quaternion.identity,
                        SPDatabase.current.deploy[deploying].delay, SPDatabase.current.deploy[deploying].itemValues, SPDatabase.current.deploy[deploying].itemBools);
            CamRootRotate.current.SetView(mouseHit.point);
            ReferenceKeeper.current.deploymentButtons[deploying].PayUp();
            // Paying may use up what the button allows, so its conditions are checked again;
            // deploying stays set for repeat placements while they still hold.
            if (!ReferenceKeeper.current.deploymentButtons[deploying].CheckConditions())
            {
                deploying = -1;
                UICursor.current.SetCursorState(CursorTypes.Default);
            }
        }
        if (InputManager.GetMouseButtonDown(1))
        {
            deploying = -1;
            UICursor.current.SetCursorState(CursorTypes.Default);
        }
    }

    //--------------------------------------------------------------------
    bool DeployRangeCheck(Vector3 pos)
    {
        // itemBools[43] waives the range rule; otherwise the point must lie strictly inside the
        // activateRange of the forward base or of any station, compared as squared distances.
        if (SPDatabase.current.deploy[deploying].itemBools[43]) return true;

        if (Vector3.SqrMagnitude(pos - ForwardBase.current.self.position) < ForwardBase.current.activateRange * ForwardBase.current.activateRange) return true;

        foreach (PlayerStation station in stations)
        {
            if (Vector3.SqrMagnitude(pos - station.self.position) < station.activateRange * station.activateRange)
            {
                return true;
            }
        }
        string er = "Must Deploy near Forward Base or Command Relay";
        ErrorText.current.ShowError(er);
        return false;
    }
}
