/*
 * Extraction button that fades in and out by animating the inherited elements forward or in
 * reverse. The fadingOut flag lets a fade-in interrupt a running fade-out. Clicking it starts the
 * extraction and removes the button for good.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RetreatButton : SimpleAnimations 
{

	bool fadingOut;

	public void FadeIn()
	{
		// Inactive: activate and fade in. Fading out: interrupt and fade back in. Already shown:
		// nothing to do.
		if(!gameObject.activeInHierarchy)
		{
			gameObject.SetActive(true);
			fadingOut = false;
			StartCoroutine(AnimateFadeIn());
		}
		else if(fadingOut)
		{
			StopAllCoroutines();
			StartCoroutine(AnimateFadeIn());
			fadingOut = false;
		}
	}
	
	IEnumerator AnimateFadeIn()
	{
		for(int i =0; i < elements.Length; i++)
		{
			yield return StartCoroutine(ElementAct(elements[i], true));
		}
	}
	
	public void FadeOut()
	{
		if(gameObject.activeInHierarchy && !fadingOut)
		{
			StopAllCoroutines();
			StartCoroutine(AnimateFadeOut());
		}
	}
	
	IEnumerator AnimateFadeOut()
	{
		// Set on the coroutine's first step, which runs inside StartCoroutine, so FadeOut and
		// FadeIn see it at once.
		fadingOut = true;
		for(int i = elements.Length -1; i >= 0; i--)
		{
			yield return StartCoroutine(ElementAct(elements[i], false));
		}
		fadingOut = false;
		gameObject.SetActive(false);
	}

	public void ReturnToMenu()
	{
		AI.current.TrigEvents(AIEvents.Extraction_wave_Normal);
		DialogueSystem.current.StartDialoge(44);
		MouseOverCancel();
		// Destroyed rather than hidden, so extraction can only be started once from this button.
		Destroy(gameObject);
	}

	public void MouseOverDescriptions()
	{
		string info1 = "Begin Extraction";
		
		string info2 = "Disable Drop Scrambler to begin priming for Commander Extraction, expect increased enemy activities before extraction is complete";

		ReferenceKeeper.current.objPanel.SetMenu(info1, info2) ;
	}
	
	public void MouseOverCancel()
	{
	}
}
