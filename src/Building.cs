/*
 * Provides the base building and its perk data. On enable the building scales its zone and fading
 * indicator so their half-extents match activateRange. Subclasses start the polling coroutines:
 * ActivationCheck repeats the overridable CheckFullActivation until it returns true, and
 * HpStageCheck fires DefenseOverdrive at falling hit-point thresholds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;

[Serializable]
public class BuildingPerks
{
    public BPerks bPerks;
    public int rarity;
    public int dangerLevel;
    public Sprite bperkIcon;
    public string description;
    public Color color;
}

public class Building : WorldObject
{
    public float activateRange = 30;
	public Transform zone;
	public GraphicRaycaster graphicRaycaster;
    public List<BuildingPerks> buildingPerks = new List<BuildingPerks>();

    public int spawnAmount;
	public int defCount = 2;
	public float defInterval;

	protected override void OnEnable()
	{
        base.OnEnable();
        // Scale is activateRange over the renderer's current world half-width; with a half-width
        // of 5 and a range of 30, the scale is 6.
        if (zone)zone.localScale = new Vector3(activateRange / zone.GetComponent<Renderer>().bounds.extents.x, activateRange / zone.GetComponent<Renderer>().bounds.extents.z, 1f);
        if (indicatorZone)
        {
            indicatorZone.transform.localScale = new Vector3(activateRange / indicatorZone.bounds.extents.x, activateRange / indicatorZone.bounds.extents.z, 1f);
            indicatorZone.material.color = player.teamColor;
            StartCoroutine(MaterialFadeIn(indicatorZone));
        }
	}
		
	protected override void Start()
	{     
		base.Start();
		if(graphicRaycaster)graphicRaycaster.GetComponent<Canvas>().worldCamera = FullmapCam.current.cam;
	}

	protected override void Update()
	{
		base.Update();
	}

	protected IEnumerator ActivationCheck()
	{
		// Waits a random cached one-to-two-second yield so buildings that start together do not
		// poll on the same frame.
		yield return GameObjectList.current.oneToTwoSec[ UnityEngine.Random.Range (0, GameObjectList.current.oneToTwoSec.Length)];
		while (!fullActivation)
		{
			if(CheckFullActivation())
			{
				FullActivation();
			}
            yield return GameObjectList.current.oneToTwoSec[ UnityEngine.Random.Range (0, GameObjectList.current.oneToTwoSec.Length)];
		}
	}

	protected override void DecideWhatToDo()
	{
        //Does Nothing
	}
	    
	protected virtual bool CheckFullActivation()
	{      
		// The base never activates, so only overriding subclasses ever reach FullActivation
		// through ActivationCheck.
		return false;
	}

    public virtual void ActivateToolTip()
    {
        ReferenceKeeper.current.statusInfo.ShowUnitInfo(this);
        ReferenceKeeper.current.selectFrame.SetUp(this);
    }

    public void TooltipCancel()
    {
        
    }

	protected IEnumerator HpStageCheck()
	{
        yield return GameObjectList.current.oneToTwoSec[ UnityEngine.Random.Range (0, GameObjectList.current.oneToTwoSec.Length)];
		while (true)
		{ 
			// Thresholds fall as defCount drops. With currentDef[0] = 1000 and defInterval 0.3, it
			// first fires below 600 and then below 300.
			if(hitPoints < currentDef[0] * defCount * defInterval)
			{
				DefenseOverdrive();
				defCount --;
			}
            yield return GameObjectList.current.oneToTwoSec[ UnityEngine.Random.Range (0, GameObjectList.current.oneToTwoSec.Length)];
		}
	}

	protected virtual void DefenseOverdrive(){}

	protected virtual void SetFXColor(Color fxColor)
	{
		// Recolors every StructureParticles component found on the environment FX layer within 50
		// units of the building.
		Collider[] fx = Physics.OverlapSphere(self.position, 50f, GameManager.current.environmentFXMask);
		foreach (Collider item in fx)
		{
			StructureParticles fxCo = item.GetComponent<StructureParticles>();
			if(fxCo)fxCo.SetColor(fxColor);
		}
	}
}
