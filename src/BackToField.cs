/*
 * Resume screen that returns from the map view to normal play, triggered by the Map, Submit or
 * Cancel buttons unless the settings menu is open.
 */
using UnityEngine;

public class BackToField : MenuModule 
{
	protected override void OnEnable()
	{
		base.OnEnable();
		// StartShift is inherited and runs each time the menu is enabled.
		StartCoroutine( StartShift());
	}
	
	private void Update()
	{
		if(TeamUtility.IO.InputManager.GetButtonDown("Map") || TeamUtility.IO.InputManager.GetButtonDown("Submit") || TeamUtility.IO.InputManager.GetButtonDown("Cancel"))
		{
			if(!SettingMenu.current.gameObject.activeInHierarchy)
			{
				Resume();
			}
		}
	}
	
	public void Resume()
	{		
		// Resume restores the field view and camera, sets the time scale back to 1, and unpauses.
		PlayFieldScreen.current.gameObject.SetActive(true);
		MainCam.current.gameObject.SetActive(true);
		Time.timeScale = 1;
		GameManager.paused = false;
		// Building, station and base UI raycasters are turned off, so their panels stop taking
		// clicks during play.
		foreach(Building b in RTS.AIDetection.buildings)
		{
			b.graphicRaycaster.enabled = false;
		}
		foreach(PlayerStation ps in Human.current.stations)
		{
			ps.graphicRaycaster.enabled = false;
		}
		DefBase.current.graphicRaycaster.enabled = false;
		ForwardBase.current.graphicRaycaster.enabled = false;
		// The full map and its cameras are hidden, then deployment, fade, minimap and selection
		// are reset.
		ReferenceKeeper.current.fullMap.gameObject.SetActive(false);
		FullmapCam.current.gameObject.SetActive(false);
		CamRootRotate.current.gameObject.SetActive(false);
		Human.current.RemoveDeployment();
		ReferenceKeeper.current.UIFade();
		ReferenceKeeper.current.minimapBackground.StartMinimap();
		ReferenceKeeper.current.selectFrame.Clear();
	}
	
	public void MouseOverDescriptions()
	{
		ReferenceKeeper.current.objPanel.SetMenu("Resume Game",
		string.Empty);
	}
	
	public void MouseOverCancel()
	{
	}
}
