/*
 * Draws a line that grows from an origin to a target, storing each object together with its
 * reUseCounter value at the time it was set. A stored reference counts as valid only while that
 * counter is unchanged and the object is not dead, so a change to either ends the line.
 * MarkingLine starts the animation and ResetLine cuts it short.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TargetingIndicator : MonoBehaviour {
	WorldObject target;
	int targetReuseCounter = 0;
	WorldObject origin;
	int originReuseCounter = 0;
	public LineRenderer line;
	void Start () {
	}
	public bool CheckTarget (){//return ture if target is valid
		if (target == null) {
			return false;
		}
		// A counter that differs from the stored one, or a dead target, clears the reference, so
		// later checks return false at the null test.
		if (target.reUseCounter != targetReuseCounter || target.dead) {
			target = null;
			return false;
		} else {
			return true;
		}
	}
	public bool CheckOrigin (){
		if (origin == null) {
			return false;
		}
		if (origin.reUseCounter != originReuseCounter || origin.dead) {
			origin = null;
			return false;
		} else {
			return true;
		}
	}
	public void SetTarget(WorldObject targe){
		target = targe;
		targetReuseCounter = targe.reUseCounter;
	}
	public void SetOrigin(WorldObject ori){
		origin = ori;
		originReuseCounter = origin.reUseCounter;
	}
	IEnumerator LineUp(){
		float t = 0;
		line.enabled = true;
		while (CheckTarget () && CheckOrigin () && t < 2f) {
			line.SetPosition (0, origin.self.position);
			// The end point reaches the target after half a second, because t is doubled and Lerp
			// clamps at one; after that the line keeps following both objects until two seconds
			// have passed.
			line.SetPosition (1, Vector3.Lerp(origin.self.position, target.self.position, t * 2f));
			t += Time.deltaTime;
			yield return null;
		}
		line.enabled = false;
	}
	public void ResetLine (){
		// Stops coroutines only while a line is showing.
		if (line.enabled) {
			StopAllCoroutines ();
			line.enabled = false;
		}
	}
	public void MarkingLine (WorldObject orig, WorldObject targ){
		SetTarget (targ);
		SetOrigin (orig);
		StartCoroutine (LineUp ());
	}
}
