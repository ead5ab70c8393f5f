/*
 * Spins the object without stopping around one axis through a per-frame coroutine. With
 * onlyWhenClose set, it first waits until MobileBase.current is near before it starts spinning.
 * Disabling stops the coroutines, and enabling starts them again.
 */
using System.Collections;
using UnityEngine;

public enum Axis{y, x, z}

public class AutoRotate : MonoBehaviour
{
	private Transform self; 
	public float rotateSpeed = 10f;
	public Axis rotateAxis;
	public bool onlyWhenClose;
	
	void Awake()
	{
		self = transform;
	}
	
	void OnEnable()
	{
		if (!onlyWhenClose)
			AssignRotation();
		else StartCoroutine(CheckDis());
	}
	
	private IEnumerator Rotate(Vector3 d)
	{
		while (true)
		{
			// Scaling by deltaTime makes rotateSpeed a rate in degrees per second, so 10 with a
			// 0.02 s frame turns the object 0.2 degrees.
			self.Rotate(d * Time.deltaTime * rotateSpeed);
			yield return null;
		}
	}
	
	void AssignRotation()
	{
		if (rotateAxis == Axis.y)
			StartCoroutine(Rotate(Vector3.up));
		if (rotateAxis == Axis.x)
			StartCoroutine(Rotate(Vector3.right));
		if (rotateAxis == Axis.z)
			StartCoroutine(Rotate(Vector3.forward));
	}
	
	IEnumerator CheckDis()
	{
		yield return null;
		// 2500 is a squared distance, which means 50 units, and each recheck waits a random entry
		// from oneToTwoSec.
		while (Vector3.SqrMagnitude(self.position - MobileBase.current.self.position) > 2500f)
			yield return GameObjectList.current.oneToTwoSec[Random.Range(0, GameObjectList.current.oneToTwoSec.Length)];
		AssignRotation();
	}
	
	void OnDisable()
	{
		StopAllCoroutines();
	}
}
