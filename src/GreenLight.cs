using UnityEngine;

public class GreenLight : MonoBehaviour {

	public void Clicked(){
		Application.ExternalEval("window.open('http://steamcommunity.com/sharedfiles/filedetails/?id=522166414','_blank')");
	}
}
