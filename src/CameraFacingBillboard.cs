/*
 * Turns the object every frame so its forward axis points opposite the camera's view, using the
 * camera's up.
 */
using UnityEngine;

public class CameraFacingBillboard : MonoBehaviour
{
	public Transform m_Camera;
	
	private Transform self;
	
	private void Start()
	{
		m_Camera = MainCam.current.self;
		self = GetComponent<Transform>();
	}
	
	private void Update()
	{
		self.LookAt(self.position + m_Camera.rotation * Vector3.back, m_Camera.rotation * Vector3.up);
	}
}
