/*
 * Orthographic full-map camera: scrolling zooms, keys and right-drag pan, and the view is kept
 * inside the level edges.
 */
using UnityEngine;
using TeamUtility.IO;

public class FullmapCam : MonoBehaviour {
	public static FullmapCam current;

	public Camera cam;
	float curSize;
	float nX;
	float nZ;

	public float maxSize = 350;
	public float minSize = 80;
	float curX;
	float curZ;

	float m_LastRealTime;

	void Awake(){
		current = this;
		cam = GetComponent<Camera>();
		gameObject.SetActive(false);
		curSize = cam.orthographicSize;
		nX = transform.position.x;
		nZ = transform.position.z;
	}
	
	void Update(){
		// Measuring real time keeps key panning working while the game is paused.
		float deltaTime = Time.realtimeSinceStartup - m_LastRealTime;
		m_LastRealTime = Time.realtimeSinceStartup;

		// Zoom changes by 2 units per scroll step and stays within minSize and maxSize.
		curSize -= InputManager.GetAxis("MouseScroll") * 2;
		curSize = Mathf.Clamp(curSize,minSize,maxSize);
		cam.orthographicSize = curSize;

		nX += InputManager.GetAxisRaw("Horizontal") * deltaTime * 64;
		nZ += InputManager.GetAxisRaw("Vertical") * deltaTime * 64;

		if(InputManager.GetMouseButton(1)){
			// Dragging adds the mouse's pixel movement since the last frame straight to the world
			// position.
			nX += InputManager.mousePosition.x - curX;
			nZ += InputManager.mousePosition.y - curZ;
		}

		// Clamping and moving happen only when the level is wider and deeper than curSize.
		// Example: with xMin 0, xMax 500 and size 100, x is kept between 50 and 450.
		if(LevelInfoHolder.current.levelEdge.xMax - curSize * 0.5f > LevelInfoHolder.current.levelEdge.xMin + curSize * 0.5f
			&& LevelInfoHolder.current.levelEdge.zMax - curSize * 0.5f > LevelInfoHolder.current.levelEdge.zMin + curSize * 0.5f){
			nX = Mathf.Clamp(nX, LevelInfoHolder.current.levelEdge.xMin + curSize * 0.5f, LevelInfoHolder.current.levelEdge.xMax - curSize * 0.5f);
			nZ = Mathf.Clamp(nZ, LevelInfoHolder.current.levelEdge.zMin + curSize * 0.5f, LevelInfoHolder.current.levelEdge.zMax - curSize * 0.5f);
			transform.position = new Vector3(nX, 100, nZ);
		}
		// Stored after use, so next frame's drag is measured from here.
		curX = InputManager.mousePosition.x;
		curZ = InputManager.mousePosition.y;
	}
}
