/*
 * Turns the attached SgtEllipticalStarfield green on ObeliskActivation; other hooks stay
 * inherited.
 */
using UnityEngine;

public class EllipticalStarfieldProp : EnviormentalProps
{
    public override void ObeliskActivation()
    {
        gameObject.GetComponent<SgtEllipticalStarfield>().Color = Color.green;
    }
}
