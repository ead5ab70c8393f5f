using UnityEngine;

// a world object unit that can move.

public class Unit : WorldObject {

    /// <summary>
    /// nav is set after base.Awake, so anything base.Awake runs that uses nav sees no agent yet.
    /// </summary>
    protected override void Awake(){
        base.Awake();
        nav = GetComponent<NavMeshAgent>();
    }   

    public override void UpdateValues(){
        base.UpdateValues();
        // Units without a NavMeshAgent keep nav null, so the speed update is skipped.
        if(nav)
        {
            nav.speed = currentDef[Def.Move_Speed];
        }
    }
}
