using UnityEngine;

/// <summary>
/// Start and Update are empty. The slot arrays are filled only from the inspector.
/// </summary>
public class InventoryPanel : MonoBehaviour
{
    public GameObject[] abilitySlots;
    public GameObject[] deploySlots;
    public GameObject[] armorSlots;
    public GameObject[] weaponSlots;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
