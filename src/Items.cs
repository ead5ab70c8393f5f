/*
 * Modifier describes one effect: either a numeric change (a Mod_Subclass_Value plus magnitude) or
 * a trait (a Mod_Subclass_Bool plus modTrait). It may be limited to objTags or carry a buff icon.
 * Each constructor fills only the fields for its kind, and the rest keep their defaults. Buff
 * groups several Modifiers under one description, type and icon.
 */
using UnityEngine;

[System.Serializable]
public class Modifier
{
    public Mod_Subclass_Value modifier;
    public Mod_Subclass_Bool modBool;
    public float magnitude;
    public bool modTrait;
    /// <summary>
    /// Stays null when a constructor without a tags parameter is used.
    /// </summary>
    public GeneralTags[] objTags;
    /// <summary>
    /// Set to true only by the two constructors that take a BuffIcon, so icon is only meaningful
    /// when this flag is set.
    /// </summary>
    public bool modSprite;
    public BuffIcon icon;
    public string buffDescription;

    public Modifier(Mod_Subclass_Value mod, float amount, GeneralTags[] tags)
    {
        modifier = mod;
        magnitude = amount;
        objTags = tags;
    }

    public Modifier(Mod_Subclass_Bool mod, bool traits, GeneralTags[] tags)
    {
        modBool = mod;
        modTrait = traits;
        objTags = tags;
    }

    public Modifier(Mod_Subclass_Value mod, float amount)
    {
        modifier = mod;
        magnitude = amount;
    }

    public Modifier(Mod_Subclass_Bool mod, bool traits)
    {
        modBool = mod;
        modTrait = traits;
    }

    // A trait named alone is switched on; ItemCompile reads a modifier as a bool only when modTrait is set.
    public Modifier(Mod_Subclass_Bool mod)
    {
        modBool = mod;
        modTrait = true;
    }

    public Modifier(Mod_Subclass_Value mod, float amount, BuffIcon buffImage)
    {
        modifier = mod;
        magnitude = amount;
        modSprite = true;
        icon = buffImage;
    }

    public Modifier(Mod_Subclass_Bool mod, bool traits, BuffIcon buffImage)
    {
        modBool = mod;
        modTrait = traits;
        modSprite = true;
        icon = buffImage;
    }
}

[System.Serializable]
public class Buff
{
    public Modifier[] mods;
    public string description;
    public BuffType buffType;
    /// <summary>
    /// Defaults to BuffIcon.None until assigned.
    /// </summary>
    public BuffIcon icon = BuffIcon.None;

    public Buff() { }
}
