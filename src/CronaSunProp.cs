/*
 * Turns the attached SgtCorona green when ObeliskActivation is called; other hooks stay inherited.
 */
using UnityEngine;

public class CronaSunProp : EnviormentalProps
{
    public override void ObeliskActivation()
    {
        gameObject.GetComponent<SgtCorona>().Color = Color.green;
    }
}
