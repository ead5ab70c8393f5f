/*
 * Turns the scene's environmental visuals and particle systems on or off from the player setting,
 * and attaches the camera-bound particles to the main camera.
 */
using UnityEngine;

public class EnviormentalFX : MonoBehaviour {
	public static EnviormentalFX current;

	public GameObject[] fxObject;
	public ParticleSystem[] fxParticles;

	public ParticleSystem[] camParticles;
	public Vector3[] camOffset;

	void Awake(){
		current = this;
		SetFX(SPDatabase.current.playerSetting.enviormentalFX);
	}

	void Start(){
		for(int i = 0; i < camParticles.Length;i++){
			// Offsets are applied after reparenting, so camOffset needs one entry for each camera
			// particle system.
			camParticles[i].transform.SetParent(MainCam.current.self, false);
			camParticles[i].transform.localPosition = camOffset[i];
		}
	}

	public void SetFX(bool fx){
		foreach(GameObject visuals in fxObject)
			visuals.SetActive(fx);

		foreach(ParticleSystem part in fxParticles){
			if(fx) part.Play();
			else part.Stop();
		}
	}
}
