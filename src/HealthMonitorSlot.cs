/*
 * Health-bar slot for one unit. It opens by widening and revealing its elements, tracks the unit's
 * hit points and shield each frame, shakes when hit, and closes after 30 seconds without a hit.
 * taken stays true after a timed close, so the slot stays reserved until ClearSlot.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class HealthMonitorSlot : SimpleAnimations {
	public bool taken;

	public RectTransform shakeTrans;
	public Image icon;
	public Image hpBar;
	public Color fullHp;
	public Color lowHp;
	public Image shieldBar;

	LayoutElement layoutElement;
	float monitorTimer;
	float size;
	float shakeTimer;
	bool shaking;
	float shakeMag = 1;
	WorldObject target;
	bool fadingOut;
	/// <summary>
	/// reUseCounter value taken at SetUp; a change means the target object has been reused for
	/// something else.
	/// </summary>
	int targetReuseCounter;

	protected override void Awake(){
		base.Awake();
		layoutElement = GetComponent<LayoutElement>();
		size = layoutElement.preferredWidth;
	}

	void Update(){
		if(CheckTarget()){
			hpBar.fillAmount = target.percentHP;
			// The colour ramps from lowHp at one third health to fullHp near full health; at 66
			// percent the mix is about half.
			hpBar.color = Color.Lerp(lowHp,fullHp, (target.percentHP - 0.33f)*1.5f);
			shieldBar.fillAmount = target.percentES;
			if(monitorTimer > 0)
				monitorTimer -= Time.deltaTime;
			else
				EndTimer();
		}
	}

	public void SetUp(WorldObject unit){
		// Needs an icon entry for the unit's type.
		icon.sprite = SPDatabase.current.iconList.Find( x => x.type == unit.unitType).icon;
		monitorTimer = 30;
		fadingOut = false;
		taken = true;
		gameObject.SetActive(true);
		target = unit;
		targetReuseCounter = target.reUseCounter;
		shakeTrans.localPosition = Vector3.zero;
		StopAllCoroutines();

		StartCoroutine(InitiateSlot());
	}

	void EndTimer(){
		// Resetting the timer stops Update from restarting the close every frame.
		monitorTimer = 30;
		StopAllCoroutines();
		StartCoroutine(CloseSlot());
	}

	public void ClearSlot(){
		EndTimer();
		taken = false;
	}
	
	IEnumerator InitiateSlot(){
		layoutElement.preferredWidth = 1;
		// Width grows from 1 to the prefab's preferred width at 200 per second of unscaled time,
		// then the elements appear in order.
		while(!Mathf.Approximately(layoutElement.preferredWidth,size)){
			layoutElement.preferredWidth = Mathf.MoveTowards(layoutElement.preferredWidth,size, 200 * Time.unscaledDeltaTime);
			yield return null;
		}
		for(int i = 0; i < elements.Length;i++){
			yield return StartCoroutine(ElementAct(elements[i],true));
		}
	}

	IEnumerator CloseSlot(){
		fadingOut = true;
		// Reverses InitiateSlot: the elements vanish from last to first, then the width shrinks to
		// 1 before the slot deactivates.
		for(int i = elements.Length-1; i >=0 ;i--){
			yield return StartCoroutine(ElementAct(elements[i],false));
		}
		while(!Mathf.Approximately(layoutElement.preferredWidth,1)){
			layoutElement.preferredWidth = Mathf.MoveTowards(layoutElement.preferredWidth,1, 200 * Time.unscaledDeltaTime);
			yield return null;
		}
		fadingOut = false;
		gameObject.SetActive(false);
	}

	public void ShakeHp(){
		shakeTimer = 0.5f;
		monitorTimer = 30;
		// A hit reopens a hidden or closing slot and resets the 30-second timer.
		if(!gameObject.activeSelf || fadingOut){
			StopAllCoroutines();
			gameObject.SetActive(true);
			StartCoroutine(InitiateSlot());
		}
		if(!shaking)
			StartCoroutine(Shake());
	}

	IEnumerator Shake(){
		shaking = true;
		while(shakeTimer > 0){
			// Jitters the shake transform within shakeMag units for half a second.
			shakeTrans.localPosition = Random.insideUnitSphere * shakeMag;
			shakeTimer -= Time.unscaledDeltaTime;
			yield return null;
		}
		shaking = false;
	}

	protected bool CheckTarget(){
		if(!target)
			return false;
		// Clears a dead or reused target so that later frames stop reading it.
		if(target.dead || target.reUseCounter != targetReuseCounter){
			target = null;
			return false;
		}
		return true;
	}

	public void Clicked(){
		if(CheckTarget()){
			// While paused it opens the selection frame; otherwise it films the unit with the
			// event camera as an important event.
			if(GameManager.paused)
				ReferenceKeeper.current.selectFrame.SetUp(target);
			else
				EventCam.current.FocusEvent(target.self.localPosition, true);
		}
	}
}
