/*
 * Secondary camera that briefly films a world position, or follows a transform, away from the
 * mobile base. FocusEvent places the camera, activates it and starts the background shift and the
 * noise fade. Activation starts a countdown that ends with the background shifting back and the
 * camera deactivating. An important event blocks ordinary ones until the camera is disabled.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.ImageEffects;

public class EventCam : MonoBehaviour {
	public static EventCam current;

	public EventBackground backGround;

	/// <summary>
	/// Set by an important focus and cleared on disable.
	/// </summary>
	bool important;
	Transform target;
	Transform self;
	Camera cam;
	NoiseAndGrain noise;
	/// <summary>
	/// Seconds left to film; Timed counts this down.
	/// </summary>
	float t;

	void Awake(){
		current = this;
		self = transform;
		cam = GetComponentInChildren<Camera>();
		noise = cam.GetComponent<NoiseAndGrain>();
		gameObject.SetActive(false);
	}

	void OnEnable(){
		StartCoroutine(Timed());
	}

	/// <summary>
	/// Ignored when an important event is showing and this one is not, or when the spot is within
	/// 30 units of the mobile base.
	/// </summary>
	public void FocusEvent(Vector3 position, bool impor = false){
		if(important && !impor)
			return;
		if((position - MobileBase.current.self.position).sqrMagnitude < 30 * 30)
			return;

		if(impor)
			t = 15;
		else
			t = 15;

		// Clearing target stops Timed from pulling the camera back to an object it followed
		// earlier.
		target = null;
		self.position = position;
		gameObject.SetActive(true);
		important = impor;
		backGround.gameObject.SetActive(true);
		StartCoroutine(backGround.StartShift());
		StartCoroutine(NoiseFadeIn());
	}

	public void FocusEvent(Transform tar, bool impor = false){
		if(important && !impor)
			return;
		t = 15;
		if((tar.position - MobileBase.current.self.position).sqrMagnitude < 30 * 30)
			return;
		target = tar;
		gameObject.SetActive(true);
		important = impor;
		backGround.gameObject.SetActive(true);
		StartCoroutine(backGround.StartShift());
		StartCoroutine(NoiseFadeIn());
	}

	/// <summary>
	/// Starts on each activation. A later FocusEvent during filming only resets t, which extends
	/// this same loop.
	/// </summary>
	IEnumerator Timed(){
		while(t > 0){
			t -= Time.deltaTime;
			if(target)
				self.position = target.position;
			yield return null;
		}
		yield return StartCoroutine(Close());
		gameObject.SetActive(false);
		target = null;
	}

	IEnumerator Close(){
		yield return StartCoroutine(backGround.EndShift());
		gameObject.SetActive(false);
	}

	public void EndFilming(){
		StartCoroutine(Close());
	}

	IEnumerator NoiseFadeIn(){
		float t = 0;
		noise.intensityMultiplier = 10;
		// Eases the grain from ten times its strength down to normal over one second of unscaled
		// time.
		while(noise.intensityMultiplier > 1){
			t += Time.unscaledDeltaTime;
			noise.intensityMultiplier = Mathf.Lerp(10,1,t);
			yield return null;
		}
	}

	void OnDisable(){
		important = false;
	}
}
