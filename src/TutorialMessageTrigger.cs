/*
 * Drives one intro-mission tutorial step. Outside the intro mission, or once SPDatabase reports
 * unlocked, Awake destroys the prompt panel and this object. Otherwise the panel appears after 5.5
 * seconds. When the Player enters the trigger, the panel fades out while a second panel, placed at
 * the mobile base, fades in, and then one energy gun unit is queued at landingSpot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialMessageTrigger : MonoBehaviour
{
    public CanvasGroup canvaGroup;
    public CanvasGroup canvaGroup1;
    public Transform landingSpot;

    private void Awake()
    {
        if (SPDatabase.current.unlocked || SPDatabase.current.currentMission != CampainMission.Intro_Mission)
        {
            Destroy(canvaGroup.gameObject);
            Destroy(gameObject);
        }
        else
        {
            // Invoke looks the method up by name, so this string must match Activateee exactly.
            Invoke("Activateee", 5.5f);
        }
    }

    void Activateee()
    {
        canvaGroup.gameObject.SetActive(true);
        ReferenceKeeper.current.notice.NoticeText("WASD To move", Color.green);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            canvaGroup1.transform.position = MobileBase.current.self.position + Vector3.up * 0.1f;
            StartCoroutine(FadeInOut());
            GetComponent<Collider>().enabled = false;
            ReferenceKeeper.current.notice.NoticeText("Left mouse button to shoot", Color.green);
        }
    }

    IEnumerator FadeInOut()
    {
        float t = 1f;

        while(t > 0)
        {
            canvaGroup.alpha = t;
            if(canvaGroup1)
            {
                canvaGroup1.alpha = 1 - t;
            }
            

            // At half of deltaTime per frame, t falls from 1 to 0 in about two seconds.
            t -= Time.deltaTime * 0.5f;

            yield return null;
        }

        AI.current.GetComponent<Player>().AddUnitWithDelay(ItemTypes.Unit_I_EnergyGun, landingSpot.position, 5f);
        Destroy(canvaGroup.gameObject);
        Destroy(gameObject);

    }
}
