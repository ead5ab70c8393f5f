/*
 * Draws the skill tree's connector lines once at startup. For each skill i and each index in its
 * connectedPoints, Start clones the line prefab under this object and stretches it from button i
 * to the connected button. It relies on PlayerSkills filling allSkills in Awake, with the same
 * indexes as totalSkillButtons.
 */
using UnityEngine;

public class GenerateLines : MonoBehaviour {

	public GameObject line;
	private Vector3 differenceVector;
	public float lineWidth;
	private RectTransform imageRectTransform;
	private float angle;


	void Start () {
		for(int i = PlayerSkills.current.totalSkillButtons.Length-1; i>=0;i--){
			for (int j = PlayerSkills.current.allSkills [i].connectedPoints.Length-1; j >=0; j--) {
				GameObject clone = Instantiate (line) as GameObject;
				clone.transform.SetParent (this.gameObject.transform, true);


				differenceVector = PlayerSkills.current.totalSkillButtons[PlayerSkills.current.allSkills[i].connectedPoints[j]].transform.position - PlayerSkills.current.totalSkillButtons [i].transform.position;
				imageRectTransform = clone.GetComponent<RectTransform>();
				imageRectTransform.sizeDelta = new Vector2(differenceVector.magnitude, lineWidth);
				// A pivot at the left middle makes the rectangle start at button i and extend
				// along its length. A difference of (30, 40) gives a length of 50 and a rotation
				// of about 53.13 degrees.
				imageRectTransform.pivot = new Vector2(0, 0.5f);
				imageRectTransform.position = PlayerSkills.current.totalSkillButtons[i].transform.position;
				angle = Mathf.Atan2(differenceVector.y, differenceVector.x) * Mathf.Rad2Deg;
				imageRectTransform.rotation = Quaternion.Euler(0, 0, angle);
			}
		}
	}

	void Update () {
	
	}
}
