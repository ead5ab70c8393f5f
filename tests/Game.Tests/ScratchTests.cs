using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

public class ScratchTests
{
    readonly ITestOutputHelper o;
    public ScratchTests(ITestOutputHelper o) { this.o = o; }

    [Fact]
    public void Explore()
    {
        World.Start();
        World.PassTitle();
        var mb = MobileBase.current;
        o.WriteLine("level " + Application.loadedLevel + " mb " + mb.transform.position + " active " + mb.gameObject.activeSelf + " fb " + ForwardBase.current.gameObject.activeSelf);
        o.WriteLine("mana " + Human.current.currentMana + " hp " + mb.hitPoints + " es " + mb.energyShield + " speed " + mb.currentDef[17]);
        Commands.Run("keydown W"); Engine.Run(3f); Commands.Run("keyup W");
        o.WriteLine("after W: " + mb.transform.position + " cam " + MainCam.current.transform.position);
        var st = RTS.AIDetection.buildings.OfType<ProductionBase>().ToList();
        o.WriteLine("stations " + st.Count + " turrets " + AI.current.objectList.Count + " all " + RTS.AIDetection.fullCollection.Count);
        foreach (var w in mb.GetComponentsInChildren<Weapons>()) o.WriteLine("weapon " + w.name + " range " + w.currentOffense[14] + " dmg " + w.currentOffense[0]);
        o.WriteLine("deploy " + SPDatabase.current.deploy[0].itemType + " cost " + SPDatabase.current.deploy[0].cost + " delay " + SPDatabase.current.deploy[0].delay + " cd " + SPDatabase.current.deploy[0].coolDown);
        o.WriteLine("ability " + SPDatabase.current.ability[0].itemType + " cost " + SPDatabase.current.ability[0].cost + " cd " + SPDatabase.current.ability[0].coolDown);
        o.WriteLine(Commands.Screen());
    }
}
