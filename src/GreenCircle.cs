using UnityEngine;

public class GreenCircle : MonoBehaviour {

	void Update () {
		if(SPDatabase.current.currentSkills.Count>0){
			Destroy(gameObject);
		}
	}
}
