/*
 * Converts three animator parameter names to integer hashes once in Awake and exposes them, and
 * the component itself through static current, for animator calls.
 */
using UnityEngine;

public class HashIDs : MonoBehaviour
{
	public int speedSqrtFloat;
	public int fireTrigger;
	public int deadTrigger;
    public static HashIDs current;

	public HashIDs()
	{
	}

	//--------------------------------------------------------------------
	void Awake ()
	{
        current = this;
		speedSqrtFloat = Animator.StringToHash("SpeedSqrt");
		fireTrigger = Animator.StringToHash("Fire");
		deadTrigger = Animator.StringToHash("Dead");
	}
}
