/*
 * Defines a tooltip component whose Start and Update are empty, so it does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuildingToolTip : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
