using UnityEngine;

public class Circle : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	private void OnDiable(){
		// This destroys the whole game object, not only this component.
		Destroy (gameObject);
	}
}
