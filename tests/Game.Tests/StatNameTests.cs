using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The second stat names (StatIndexNames.cs) against the raw indices of the twin formulas.</summary>
public class StatNameTests
{
    [Fact]
    public void CommanderAndPlainUnitDeriveTheSameStatsFromTheSameModifiers()
    {
        World.Start();
        World.PassTitle();
        var mb = MobileBase.current;
        Human.current.SpawnUnit(ItemTypes.Unit_V_BasicBallisticTank, Vector3.zero, Quaternion.identity, SPDatabase.current.voidBaseMod, SPDatabase.current.voidBaseBool);
        var unit = Human.current.units.GetComponentInChildren<Tank>();
        // Same base stats on both, then distinct modifier values per index and the drop-damage trait.
        foreach (var f in typeof(WorldObject).GetFields().Where(f => f.FieldType == typeof(float)))
            f.SetValue(unit, f.GetValue(mb));
        var mods = Enumerable.Range(0, 129).Select(i => 1.5f + i / 64f).ToArray();
        foreach (var o in new WorldObject[] { mb, unit })
        {
            o.currentMod = (float[])mods.Clone();
            o.baseBool = new bool[65];
            o.baseBool[(int)Mod_Subclass_Bool.DMG_on_Landing] = true;
            o.dropDMG = new float[18];
            o.UpdateValues();
        }
        // Max power and both regens (2 to 5) are the commander's own; its max HP loses reservedHealth, 0 here.
        int[] shared = { 0, 1, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18 };
        Assert.Equal(0f, mb.reservedHealth);
        Assert.Equal(shared.Select(i => unit.currentDef[i]), shared.Select(i => mb.currentDef[i]));
        Assert.Equal(unit.reflectValues, mb.reflectValues);
        Assert.Equal(unit.dropDMG, mb.dropDMG);
    }

    [Fact]
    public void NamedTraitPerkCompilesIntoItsBoolAlone()
    {
        World.Start();
        World.PassTitle();
        var plain = new BaseItem(4);
        var perked = new BaseItem(4);
        // Perk 54 is new Modifier(Mod_Subclass_Bool.Focus_Fire); the commander reads it as Mod_Bool.aware.
        perked.posiSlots.Add(new ItemPerks(54));
        plain.ItemCompile();
        perked.ItemCompile();
        Assert.Equal(plain.itemValues, perked.itemValues);
        Assert.Equal(new[] { Mod_Bool.aware }, Enumerable.Range(0, 65).Where(i => perked.itemBools[i] != plain.itemBools[i]));
    }
}
