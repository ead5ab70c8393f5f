/*
 * A base class whose empty virtual hooks for tower-down, relay-up and colour changes are meant to
 * be overridden.
 */
using UnityEngine;

public class StructureParticles : MonoBehaviour
{
	public virtual void TowerDown () {

	}
	public virtual void RelayUp () {

	}
	public virtual void SetColor (Color fxColor) {

	}
}
