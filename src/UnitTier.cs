/*
 * Singleton holding five item-type arrays, one per tier t1 to t5, plus a list of turrets.
 */
using System.Collections.Generic;
using UnityEngine;

public class UnitTier : MonoBehaviour
{
    public static UnitTier current;

    public ItemTypes[] t1;
    public ItemTypes[] t2;
    public ItemTypes[] t3;
    public ItemTypes[] t4;
    public ItemTypes[] t5;

    public List<WorldObject> turrets;

    void Awake()
    {
        current = this;
    }
}
