/*
 * Registers itself as the shared instance in Awake and moves to the mobile base's position in
 * Start.
 */
using UnityEngine;

public class PlayerSpawn : MonoBehaviour
{
    public static PlayerSpawn current;

    void Awake()
    {
        current = this;
    }

    void Start()
    {
        transform.position = MobileBase.current.transform.position;
    }
}
