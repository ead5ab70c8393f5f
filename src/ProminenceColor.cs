/*
 * Turns the attached SgtProminence green when ObeliskActivation is called on it.
 */
using UnityEngine;

public class ProminenceColor : EnviormentalProps
{
	public override void ObeliskActivation () {
		GetComponent<SgtProminence>().Color = Color.green;
	}
}
