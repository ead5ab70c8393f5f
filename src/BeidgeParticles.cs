/*
 * Tints the material cyan on Awake, then yellow on ObeliskActivation and red on DefBaseActivation.
 */
using UnityEngine;

public class BeidgeParticles : EnviormentalProps
{
    public Material mat;

    private void Awake()
    {
        mat.color = Color.cyan;
    }

    public override void ObeliskActivation()
    {
        mat.color = Color.yellow;
    }

    public override void DefBaseActivation()
    {
        mat.color = Color.red;
    }
}
