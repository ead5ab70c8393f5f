/*
 * Only exposes three assignable prefab fields; it runs no logic itself.
 */
using UnityEngine;

public class Breakable : MonoBehaviour 
{
    public GameObject DestroyedPrefab;
    public GameObject ExplosionPrefab;
    public GameObject BlastMarkPrefab;
	
}
