/*
 * Turns the attached SgtAccretion green when ObeliskActivation is called on it.
 */
using UnityEngine;

public class AccreColorProb : EnviormentalProps
{
	public override void ObeliskActivation () {
		GetComponent<SgtAccretion>().Color = Color.green;
	}
}
