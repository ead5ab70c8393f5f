using UnityEngine;

public class laserScript : MonoBehaviour {
	public Transform startPoint;
	public Transform endPoint;
	private LineRenderer laserLine;
	// Use this for initialization
	void Start (){
		laserLine = GetComponentInChildren<LineRenderer>();
		laserLine.SetWidth(0.2F, 0.2F);
	}
	// Update is called once per frame
	void Update (){
		// Both ends are reset every frame so the beam tracks moving transforms.
		laserLine.SetPosition(0, startPoint.position);
		laserLine.SetPosition(1, endPoint.position);
	}
}
