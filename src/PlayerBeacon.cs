/*
 * Tracks when the player's unit is near this beacon and points that player's psp at the beacon,
 * fading the deploy UI in or out.
 */
using UnityEngine;

public class PlayerBeacon : MonoBehaviour
{
	public bool captureHold;

	void Awake()
	{
		// Triggers do not fire for colliders that are already overlapping when the beacon appears,
		// so a 3-unit sphere check on the unit layer catches them.
		Collider[] units = Physics.OverlapSphere(transform.position, 3f, GameManager.unitMask);
		foreach (Collider step in units)
		{
			// Only the Player-tagged unit sets psp and fades in the deploy UI.
			if(step.CompareTag("Player"))
			{
				ReferenceKeeper.current.deployStation.FadeIn();
				step.GetComponentInParent<Player>().psp = transform;
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.CompareTag("Player"))
        {
            ReferenceKeeper.current.deployStation.FadeIn();
			other.GetComponentInParent<Player>().psp = transform;
        }
	}

	void OnTriggerExit(Collider other)
	{
		if(other.CompareTag("Player")) 
        {
            ReferenceKeeper.current.deployStation.FadeOut();
            // Leaving clears psp, so the player no longer refers to this beacon.
            other.GetComponentInParent<Player>().psp = null;
        }
	}		
}
