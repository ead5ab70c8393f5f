/*
 * Scrolls the LineRenderer's main texture leftward at speed units per second, so the beam looks as
 * if it moves.
 */
using System.Collections;
using UnityEngine;

public class LaserOffset : MonoBehaviour
{

    public float speed = 8;
    private float offsetX;
    private Vector2 offset;
    private LineRenderer laser;

    void Awake()
    {
        laser = GetComponent<LineRenderer>();
    }

    void OnEnable()
    {
        // Each enable resets the offset and starts one loop. Disabling the object stops the
        // coroutine.
        offset = Vector2.zero;
        StartCoroutine(AutoOffset());
    }

    IEnumerator AutoOffset()
    {
        while (true)
        {
            offset.x -= Time.deltaTime * speed;
            laser.material.SetTextureOffset("_MainTex", offset);
            yield return null;
        }
    }

}
