using UnityEngine;

public class MK_RotateObject : MonoBehaviour {
	public float speed ;
	// Update is called once per frame
	void Update () {
		// Turns speed degrees about Y each frame, so spin follows frame rate.
		transform.Rotate(new Vector3(0f,speed,0f));
	}
}
