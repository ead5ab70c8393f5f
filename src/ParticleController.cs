/*
 * Caches every ParticleSystem on this object and its children once, then plays, colors or shifts
 * the colors of all of them together.
 */
using UnityEngine;

public class ParticleController : MonoBehaviour {

	ParticleSystem[] particles;

	void Awake() {

		particles = GetComponentsInChildren<ParticleSystem>();

	}

	public void Play() {

		for(int i = 0; i < particles.Length; i++) {

			// Passing false skips children, since each child system is already in the array.
			particles[i].Play(false);

		}

	}

	public void SetColor(Color partiColor) {

		for(int i = 0; i < particles.Length; i++) {

			particles[i].startColor = partiColor;

		}

	}

	public void RotateColor(Color partiColor) {

		for(int i = 0; i < particles.Length; i++) {

			// Adds channel pairs, so red (1,0,0) becomes magenta (1,0,1). Sums can exceed 1, and
			// alpha becomes 1.
			particles[i].startColor = new Color(partiColor.r + partiColor.g, partiColor.g + partiColor.b, partiColor.b + partiColor.r);

		}

	}

}
