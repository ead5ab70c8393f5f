/*
 * Matches the main camera's rotation each frame, keeping this object screen-facing.
 */
using UnityEngine;

public class BillBoard : MonoBehaviour
{

    void Update()
    {
        transform.rotation = Camera.main.transform.rotation;
    }
}
