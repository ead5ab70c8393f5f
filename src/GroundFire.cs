/*
 * Sets the attached ParticleSystem's start colour: gray on TowerDown, green on RelayUp, or any
 * colour passed to SetColor.
 */
using UnityEngine;

public class GroundFire : StructureParticles
{
	public override void TowerDown () {
		GetComponent<ParticleSystem>().startColor = Color.gray;
	}
	public override void RelayUp () {
		GetComponent<ParticleSystem>().startColor = Color.green;
	}
	public override void SetColor (Color fxColor) {
		GetComponent<ParticleSystem>().startColor = fxColor;
	}
}
