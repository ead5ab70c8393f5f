/*
 * Looks up an axis in the input manager by configuration and axis name. It shows the positive or
 * negative key on a UI Text or a TextMesh, depending on uI.
 */
using UnityEngine;
using UnityEngine.UI;
using TeamUtility.IO;

public class ShowKey : MonoBehaviour {

	public string m_inputConfigName;


	public string m_axisConfigName;

	public bool positive;

	public bool uI;
	AxisConfiguration aixs;

	// Use this for initialization
	void Start () {
		// Read once in Start, so a later rebinding is not reflected by this instance.
		aixs= InputManager.GetAxisConfiguration(m_inputConfigName, m_axisConfigName);

		if(positive)
		{
			if(uI)
			GetComponent<Text>().text = aixs.positive.ToString();
			else
			GetComponent<TextMesh>().text = aixs.positive.ToString();
		}
		else
		{
			if(uI)
			GetComponent<Text>().text = aixs.negative.ToString();
			else
			GetComponent<TextMesh>().text = aixs.negative.ToString();
		}

	}
}
