/*
 * Accumulates percent and flat HP and damage modifiers. Each update method adds its argument to
 * the matching field, so repeated calls add up and negative values subtract.
 */
using UnityEngine;

public class StatsModifier : MonoBehaviour //science tree class
{
    public float percentHPMod;
    public float flatHPMod;
    public float percentDMGMod;
    public float flatDMGMod;

    public void PercentHPModUpdate(float percent)
    {
        percentHPMod += percent;
    }

    public void FlatHPModUpdate(float percent)
    {
        flatHPMod += percent;
    }
    
    public void PercentDMGModUpdate(float percent)
    {
        percentDMGMod += percent;
    }

    public void FlatDMGModUpdate(float percent)
    {
        flatDMGMod += percent;
    }


}
