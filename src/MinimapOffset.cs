/*
 * Scrolls the material's main texture left by 0.02 × speed each frame, starting again from zero
 * whenever the component is enabled.
 */
using UnityEngine;

public class MinimapOffset : MonoBehaviour
{
	public Material mat;
	float offsetX;
	public float speed = 3f;
	Vector2 offset;
	void OnEnable(){
		offset = Vector2.zero;
	}
	void Update () {
		offset.x -= 0.02f * speed;
		mat.SetTextureOffset("_MainTex", offset);
	}
}
