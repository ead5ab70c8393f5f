using UnityEngine;

public class Circles : MonoBehaviour {
	public static Circles current; //--singleton reference

	public Transform self;
	public GameObject circle;

	void Awake(){
		//- Singleton setup
		current = this;
		self = this.transform; //--used so i don't have to find transform every time
	}
}
