/*
 * A singleton unit that replaces its modifier arrays with fresh defaults, fires a reusable orbital
 * strike from its position, and on its first death plays dialogue, weakens the AI and disables its
 * owner.
 */
using UnityEngine;

public class UnionCore : Unit {

    public static UnionCore current;
    private OrbitalStrike orbitalFX;

    protected override void Awake()
    {
        base.Awake();
        current = this;
        currentOffense = new float[18];
        baseMod = new float[129];
        // Indices 100 to 128 start at 1 and the rest at 0. This runs after base.Awake, so
        // base.Awake saw the earlier arrays.
        for(int i = baseMod.Length-1 ; i > 99 ; i --)
        {
            baseMod[i] = 1f;
        }
        baseBool = new bool[65];
    }
    public virtual void OrbialStrike(){
        if(!orbitalFX)
        {
            // The strike effect is created once and then reused.
            orbitalFX = ((GameObject)Instantiate(GameObjectList.current.abilities[0])).GetComponent<OrbitalStrike>();
        }
        currentOffense[Offn.DMG_Vs_Anyone] = 300;
        currentOffense[Offn.Buff_Radius] = 15;
        orbitalFX.transform.position = self.position + Vector3.up;
        orbitalFX.player = player;
        orbitalFX.abilityOffense = currentOffense;
        orbitalFX.abilityBools = SPDatabase.current.voidBool;
        orbitalFX.StartCoroutine(orbitalFX.Beam());
    }

    public override void DeathEvent(){
        if(dead)
        {
            return;
        }
        base.DeathEvent();
        if(!DialogueSystem.current.dialoging)
        {
            DialogueSystem.current.StartDialoge(19);
        }
        MainCam.current.CamShake();
        AI.current.DefenderPowerUp(-5);
        // The whole owning player object is deactivated along with this unit.
        player.gameObject.SetActive(false);
    }
}
