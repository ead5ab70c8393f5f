/*
 * On a repeating wait, sets each listed particle system's emission rate to 0.5 while the mobile
 * base is still, or 0.5 plus half its thrust while moving; thrust 4 gives 2.5.
 */
using UnityEngine;
using System.Collections;

public class MoveMentParicleRate : MonoBehaviour
{
    public ParticleSystem[] partic;

    IEnumerator Start()
    {
        while (true)
        {
            if (MobileBase.current.moving)
            {
                for (int i = 0; i < partic.Length; i++)
                    partic[i].emissionRate = 0.5f + MobileBase.current.currentDef[(int)Defense.Thrust] * 0.5f;
            }
            else
            {
                for (int i = 0; i < partic.Length; i++)
                    partic[i].emissionRate = 0.5f;
            }
            yield return GameObjectList.current.one_half;
        }
    }
}
