/*
 * An enemy unit that attack-moves toward the forward base as soon as it is enabled. On its first
 * death it records the kill, updates objectives and dialogue, and powers up its owner.
 */
using UnityEngine;

public class Boss : Unit {

    protected override void OnEnable()
    {
        base.OnEnable();
        currentBool[Mod_Bool.aggressive] = true;
        atkMoveTar = ForwardBase.current.self.position;
        atkMoving = true;
    }

    public override void DeathEvent()
    {
        // The dead check stops the badge, the kill count and the power-up from applying twice.
        if(dead)
        {
            return;
        }
        GameManager.current.badges[7] = true;
        DialogueSystem.current.destroyedBoss ++;
        DialogueSystem.current.ObjectiveUpdate(WinCondition.Kill_Boss);
        if(SPDatabase.current.currentMission == CampainMission.Kill_Boss)
        {
            DialogueSystem.current.StartDialoge(27);
        }
        player.DefenderPowerUp(dPModifier);
        MainCam.current.CamShake();
        base.DeathEvent();
    }
}
