/*
 * Shows or hides the rally point by toggling every Renderer under it, looking them up again on
 * each call. The object and its other components stay active.
 */
using UnityEngine;

public class RallyPoint : MonoBehaviour
{

	public RallyPoint()
	{
	}

	//--------------------------------------------------------------------
	public void Enable()
	{
        Renderer[] mrr = GetComponentsInChildren<Renderer>();
        foreach (Renderer r in mrr)
        {
            r.enabled = true;
        }
	}

	//--------------------------------------------------------------------
	public void Disable ()
	{
        Renderer[] mrr = GetComponentsInChildren<Renderer>();
        foreach (Renderer r in mrr)
        {
            r.enabled = false;
        }
	}

}
