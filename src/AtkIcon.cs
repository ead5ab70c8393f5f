/*
 * Keeps a marker on its target's position every frame, and hides itself once the target is missing
 * or inactive.
 */
using UnityEngine;

public class AtkIcon : MonoBehaviour 
{
	public WorldObject target;
	
	private Transform self;
	
	private void Awake()
	{
		self = transform;
	}
	
	private void Update () 
	{
		if(target && target.gameObject.activeInHierarchy)
		{
			self.position = target.self.position;
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
}
