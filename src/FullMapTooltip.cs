/*
 * Menu module with empty Start and Update; it adds no behavior.
 */
using UnityEngine;

public class FullMapTooltip : MenuModule {

	void Start(){
	}

	void Update(){
	}
}
