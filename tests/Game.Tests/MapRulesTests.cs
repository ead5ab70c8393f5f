/*
 * Builds one map from three positive and four negative perks, runs MapCompile, then checks the
 * merged values, flags, mission presets and the three summed boost totals.
 */
using Xunit;

public class MapRulesTests
{
    [Fact]
    public void MapCompileAddsBelowIndex99MultipliesAboveAndSumsTheBoosts()
    {
        var map = new BaseMap();
        map.posiSlots.Add(new MapPerks(0));   // HP_Scale 0.2
        map.posiSlots.Add(new MapPerks(36));  // ChainAttack, Additional_Chain_Targets 2, rarity 0.4
        map.posiSlots.Add(new MapPerks(42));  // quantity 0.35
        map.negaSlots.Add(new MapPerks(0));
        map.negaSlots.Add(new MapPerks(36));
        map.negaSlots.Add(new MapPerks(43));  // command 0.25
        map.negaSlots.Add(new MapPerks(41));  // unique: Extra_Factory, rarity 0.4
        map.MapCompile();

        // Perk 0 appears in both lists and its HP_Scale compounds, 1.2 × 1.2 = 1.44. Perk 36's
        // chain targets add, 2 + 2 = 4. Rarity sums over both 36s and 41, 0.4 × 3 = 1.2.
        // DMG_Scale, which no perk sets, stays at 1.
        Assert.Equal(1.44f, map.mapValues[(int)Mod_Subclass_Value.HP_Scale], 4);
        Assert.Equal(4f, map.mapValues[(int)Mod_Subclass_Value.Additional_Chain_Targets], 4);
        Assert.Equal(1f, map.mapValues[(int)Mod_Subclass_Value.DMG_Scale], 4);
        Assert.True(map.mapBools[(int)Mod_Subclass_Bool.ChainAttack]);
        Assert.True(map.missionPresets[(int)MapUniquePerks.Extra_Factory]);
        Assert.False(map.missionPresets[(int)MapUniquePerks.Escort]);
        Assert.Equal(1.2f, map.totalRarityMod, 4);
        Assert.Equal(0.35f, map.totalQuantityMod, 4);
        Assert.Equal(0.25f, map.totalCommandMod, 4);
    }
}
