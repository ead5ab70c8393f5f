/*
 * Settings menu singleton that fades itself in and out on real time and writes each control change
 * into the player settings. StartMenu activates the object, which fires OnEnable to copy stored
 * values into the controls. It then fades in and becomes interactable only once fully visible.
 * EndMenu blocks input first and deactivates the object after fading out. The Change and Set
 * handlers store the new value and, where the relevant system exists in the scene, apply it
 * straight away.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

#pragma warning disable 0649

[System.Serializable]
public class SettingMenu : MonoBehaviour
{
	public static SettingMenu current;
	public AudioPanel audioPanel;
	public GraphicPanel graphicPanel;

	public AudioClip mouseOverSound, menuSlideSound;
	public AudioSource meunuS;

	public CanvasGroup menuGroup;

	public GameObject background;

	float m_LastRealTime;



	void Awake()
	{
		current = this;
		meunuS = GetComponent<AudioSource>();
		// Starts hidden until StartMenu opens it.
		gameObject.SetActive(false);
		
	}

	/// <summary>
	/// Copies stored settings into the controls each time the menu opens; each control is optional.
	/// </summary>
	private void OnEnable()
	{
		if(audioPanel.masterVolumeSlider)
			audioPanel.masterVolumeSlider.value = SPDatabase.current.playerSetting.soundV;
		
		if(audioPanel.BGMSlider)
			audioPanel.BGMSlider.value = SPDatabase.current.playerSetting.musicV;

		if(audioPanel.VoiceSlider)
			audioPanel.VoiceSlider.value = SPDatabase.current.playerSetting.VoiceV;

		if(graphicPanel.debriToggle)
		graphicPanel.debriToggle.isOn = SPDatabase.current.playerSetting.physicDebri;

		if(graphicPanel.contrastToggle)
		graphicPanel.contrastToggle.isOn = SPDatabase.current.playerSetting.contrastEnhance;

		if(graphicPanel.camShakeSlider)
		graphicPanel.camShakeSlider.value = SPDatabase.current.playerSetting.camShakeMag;

	}
	
	public void StartMenu()
	{
		if(background)
			background.SetActive(true);
		menuGroup.alpha = 0f;
		// Activation must come before StartCoroutine, and it triggers OnEnable so the controls
		// show stored values before the fade.
		gameObject.SetActive(true);

		// Clears any pending deployment on the Human instance when the menu opens.
		if(Human.current)
			Human.current.RemoveDeployment();
		
		StartCoroutine(FadeIn());
	}

	IEnumerator FadeIn()
	{
		m_LastRealTime = Time.realtimeSinceStartup;

		while (menuGroup.alpha < 1)
		{
			float deltaTime = Time.realtimeSinceStartup - m_LastRealTime;
			m_LastRealTime = Time.realtimeSinceStartup;
			// Alpha rises by 2 per real second, so the fade takes about half a second even when
			// Time.timeScale is zero.
			menuGroup.alpha += deltaTime * 2;
			yield return null;
		}
		menuGroup.interactable = true;

	}


	public void EndMenu()
	{
		// Input is blocked at once so the controls cannot be used while fading out.
		menuGroup.interactable = false;
		
		StartCoroutine(FadeOut());
	}

	IEnumerator FadeOut()
	{
		m_LastRealTime = Time.realtimeSinceStartup;

		while (menuGroup.alpha > 0)
		{
			float deltaTime = Time.realtimeSinceStartup - m_LastRealTime;
			m_LastRealTime = Time.realtimeSinceStartup;
			menuGroup.alpha -= deltaTime * 2;
			yield return null;
		}

		if(background)
			background.SetActive(false);

		gameObject.SetActive(false);
	}

	public void PlayBob()
	{
		meunuS.PlayOneShot(mouseOverSound);
	}


	public void ChangeMasterVolumn(float volum)
	{
		SPDatabase.current.playerSetting.soundV = volum;
		// AudioListener.volume scales all audio output, so the master slider affects every source.
		AudioListener.volume = volum;
	}

	public void ChangeBGMVolumn(float volum)
	{
		SPDatabase.current.playerSetting.musicV = volum;
		// The null checks let these handlers work in scenes without that system; the value is
		// still saved.
		if(Music.current)
		Music.current.bGM.volume = volum;
	}

	public void ChangeCamShake(float mag)
	{
		// Only stored here; nothing in this class applies the shake magnitude.
		SPDatabase.current.playerSetting.camShakeMag = mag;
	}

	public void ChangeVoiceVolumn(float volum)
	{
		SPDatabase.current.playerSetting.VoiceV = volum;
		if(DialogueSystem.current)
		DialogueSystem.current.dialogueSound.volume = volum;
	}

	public void ExplosionDebris(bool set)
	{
		SPDatabase.current.playerSetting.physicDebri = set;
	}

	public void SetContrast(bool set)
	{
		SPDatabase.current.playerSetting.contrastEnhance = set;
		if(MainCam.current)
		MainCam.current.contrast.enabled = set;
	}

	public void SetDialodgeSize(bool set)
	{
		SPDatabase.current.playerSetting.bigDialodge = set;
		if(DialogueWindow.current)
		DialogueWindow.current.ShiftSize();
	}


	/// <summary>
	/// Serializable so these groups of controls show as nested fields in the Inspector.
	/// </summary>
	[System.Serializable]
	public class AudioPanel
	{
		public Slider masterVolumeSlider;
		public Slider BGMSlider;
		public Slider VoiceSlider;

	}
	[System.Serializable]
	public class GraphicPanel
	{
		public Toggle debriToggle;

		public Toggle contrastToggle;

		public Slider camShakeSlider;

	}
}
