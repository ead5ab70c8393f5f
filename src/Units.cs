/*
 * Caches its own Transform in self during Awake for later use.
 */
using UnityEngine;

public class Units : MonoBehaviour
{
	public Transform self;
	void Awake(){
		self = transform;
	}
}
