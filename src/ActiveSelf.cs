/*
 * Caches this object's Transform and all descendants on Awake, then reactivates each whenever
 * enabled.
 */
using UnityEngine;

public class ActiveSelf : MonoBehaviour {

	Transform[] childs;

	void Awake()
	{
		childs = GetComponentsInChildren<Transform>();
	}
	void OnEnable() 
	{
		for (int i = 0; i < childs.Length; i++)
			childs[i].gameObject.SetActive(true);
      print (childs.Length+"@@@@@@@");
	}
}
