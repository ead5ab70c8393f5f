/*
 * A serializable pair that maps an item type to the sprite shown for it.
 */
using UnityEngine;

[System.Serializable]
public class IconStore {

    public ItemTypes type;
    public Sprite icon;
}
