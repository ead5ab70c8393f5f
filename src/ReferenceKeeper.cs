/*
 * Scene-wide registry of UI components, reached through the static current instance, plus a
 * full-screen fade. Awake registers the instance. In the intro mission before unlock, it also
 * hides the first deployment button and the first ability. UIFade shows the fade panel, and
 * FadeTransition lowers its alpha from 1 to 0 over about one second before hiding it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


#pragma warning disable 0649
public class ReferenceKeeper : MonoBehaviour {

	public static ReferenceKeeper current;

	public DeployMentButton[] deploymentButtons;
	public AbilityButton[] abilities;
	public RectTransform deployPanel, abilityPanel;

	public ObjectivePanel objPanel;
	public PickUpPanel pickUpPanel;
	public CanvasGroup fadePanel;
	public EmergencyEscape emergencyEscape;
	public NoticePanel notice;
	public DialogeLog dialogueLogs;
	public NoticeLogs noticeLogs;
	public UnitStatusInfo statusInfo;
	public Marker00 marker00;
	public TimerManager timerManager;
	public MiniMapBackground minimapBackground;
	public HpDisplay hpDisplay;
	public PowerDisplay powerDisplay;
	public GameObject ui;
	public MinimapButton minimapButton;
	public FullMapScreen fullMap;
	public DeployStationButton deployStation;
	public RetreatButton retreatButton;
	public SelectFrame selectFrame;
	public HealthMonitorManager hpMonitor;
	public LoadingToMenu loadingScreen;
	public DPPowerBar tensionBar;
	
	float fadeTime;
	float m_LastRealTime;
	
	private void Awake()
	{
		// Other scripts reach these references through current, so it is set before anything else
		// in Awake.
		current = this;
		if(!SPDatabase.current.unlocked && SPDatabase.current.currentMission == CampainMission.Intro_Mission)
		{
			deploymentButtons[0].gameObject.SetActive(false);
			abilities[0].gameObject.SetActive(false);
		}
	}

	

	public void UIFade()
	{
		fadeTime = 1;
		fadePanel.gameObject.SetActive(true);
		StartCoroutine(FadeTransition());
	}

	IEnumerator FadeTransition()
	{
		m_LastRealTime = Time.realtimeSinceStartup;

		
		// Uses realtimeSinceStartup rather than Time.deltaTime, so the fade runs at the same speed
		// regardless of Time.timeScale; at 60 fps alpha drops by about 0.017 each frame.
		while(fadeTime > 0)
		{
			float deltaTime = Time.realtimeSinceStartup - m_LastRealTime;
			m_LastRealTime = Time.realtimeSinceStartup;
			fadeTime -= deltaTime;
			fadePanel.alpha = fadeTime;
			
			yield return null;
		}

		fadePanel.gameObject.SetActive(false);
	}

}
