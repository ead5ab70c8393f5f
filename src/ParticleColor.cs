/*
 * Tints every child particle system with the owning player's team colour each time the object is
 * enabled; the systems are collected once in Awake.
 */
using UnityEngine;

public class ParticleColor : MonoBehaviour
{
    ParticleSystem[] systems;
    void Awake()
    {
        systems = GetComponentsInChildren<ParticleSystem>();
        
    }
    void OnEnable()
    {
        Color colour = transform.root.GetComponent<Player>().teamColor;
        foreach (ParticleSystem part in systems)
        {
            part.startColor = colour;
        }
    }
}
