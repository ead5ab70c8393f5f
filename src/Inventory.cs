using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds twenty placeholder entries in each list so index access works before real items are
/// assigned; only the first inventory entry is taken from the saved item list.
/// </summary>
public class Inventory : MonoBehaviour {

    public List <BaseItem> slots = new List <BaseItem>();

    public List <BaseItem> inventory = new List <BaseItem>();
    ItemDatabase dataBase;
	// Use this for initialization
	void Start () {
        for(int i = 0; i < 20; i++)
        {
            slots.Add(new BaseItem());
            inventory.Add(new BaseItem());
        }
        inventory[0] = SPDatabase.current.items[0];
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
