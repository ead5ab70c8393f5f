/*
 * Selection frame that follows a unit on screen. It zooms in when set up, and fades out when its
 * target is cleared, dies or is reused. Update projects the target through the full-map camera
 * while paused and through the main camera otherwise.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SelectFrame : MonoBehaviour
{
	Image frame;
	RectTransform rect;
	WorldObject target;
	int targetReuseCounter;
	bool fadingOut;
	Vector2 size;

	void Awake()
	{
		frame = GetComponent<Image>();
		rect = frame.rectTransform;
	}

	void Update()
	{
		if (CheckTarget())
		{
			if(GameManager.paused)
			{
				rect.anchoredPosition = FullmapCam.current.cam.WorldToScreenPoint(target.self.localPosition);
			}
			else
			rect.anchoredPosition = MainCam.current.selfCam.WorldToScreenPoint(target.self.localPosition);
		}
		else
		{
			// Keeps Update from restarting the fade every frame once the target is lost.
			if(!fadingOut)
			{

			StopAllCoroutines();
			StartCoroutine(FadeOut());
			}
		}

	}

	public void SetUp(WorldObject unit)
	{
		// Stored so CheckTarget can tell when the same object has been reused as another unit.
		targetReuseCounter = unit.reUseCounter;
		target = unit;
		
		if(GameManager.paused)
		{
			size = Vector2.one * 80f;
		}
		else
		size = (unit.sphereColli.radius * Vector2.one * 20f);

		gameObject.SetActive(true);

		// Restores full alpha after a previous fade-out.
		frame.color = Color.green;

		StopAllCoroutines();
		fadingOut = false;
		StartCoroutine(FadeIn());
	}

	public void Clear()
	{
		StopAllCoroutines();

		// StartCoroutine cannot run on an inactive object, so an already hidden frame is left as
		// it is.
		if(gameObject.activeInHierarchy)
		StartCoroutine(FadeOut());
	}

	IEnumerator FadeIn()
	{
		for(float t =0f; t < 1f;)
		{	
			// Shrinks from 100 larger than size down to size in about a quarter second of unscaled
			// time.
			rect.sizeDelta = Vector2.Lerp(size + (Vector2.one*100), size, t);
			t+= Time.unscaledDeltaTime*4;
			yield return null;
		}
	}

	IEnumerator FadeOut()
	{
		fadingOut = true;

		while(frame.color.a > 0)
		{
			// Lowers alpha by 2 per unscaled second, so a fully opaque frame disappears in half a
			// second.
			frame.color -= Color.black * Time.unscaledDeltaTime * 2f;
			yield return null;
		}
		fadingOut = false;

		gameObject.SetActive(false);

	}



	protected bool CheckTarget()
	{
		if (!target)
			return false;
		if (target.dead || target.reUseCounter != targetReuseCounter)
		{
			target = null;
			return false;
		}
		return true;
	}
	
}
