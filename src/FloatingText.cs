/*
 * Shows a short text that faces the camera, rises one unit per second and fades out, then
 * deactivates itself when its four-second timer runs out. Each SetText overload resets the timer,
 * colour and size and activates the text, either at a given position or at MobileBase.
 */
using UnityEngine;

public class FloatingText : MonoBehaviour {

	public TextMesh text;
	public Color baseColor;

	private Transform self;
	private float timer;

	private void Awake() {
		self = transform;
	}
	private void OnEnable() {
		self.rotation = MainCam.current.self.rotation;
	}
	private void Update(){
		timer -= Time.deltaTime;
		self.position += Vector3.up * Time.deltaTime;
		// Alpha equals the seconds left. Values above 1 show as opaque, so the text stays solid
		// for three seconds and fades over the last one.
		text.color = new Color(text.color.r, text.color.g, text.color.b, timer);
		if(timer < 0){
			gameObject.SetActive(false);
		}
	}

	public void SetText(string tex, Vector3 position){
		text.text = tex;
		timer = 4;
		text.color = baseColor;
		text.characterSize = 0.25f;
		// Activating triggers OnEnable, which turns the text to match the camera's rotation before
		// it is placed.
		gameObject.SetActive(true);
		self.position = position;
	}
	public void SetText(FloatTextValue te){
		text.text = te.text;
		timer = 4;
		text.color = te.color;
		text.characterSize = 0.25f * te.size;
		gameObject.SetActive(true);
		self.position = MobileBase.current.self.position;
	}
}
