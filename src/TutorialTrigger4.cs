/*
 * Last intro-mission tutorial step, under the same Awake check. On Player entry it shows the
 * tactical view prompt and cross-fades the panels over about two seconds. It then destroys the
 * first panel and itself without adding units.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialTrigger4 : MonoBehaviour
{
    public CanvasGroup canvaGroup;
    public CanvasGroup canvaGroup1;

    private void Awake()
    {
        if (SPDatabase.current.unlocked || SPDatabase.current.currentMission != CampainMission.Intro_Mission)
        {
            Destroy(canvaGroup.gameObject);
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("Player"))
        {
            if(canvaGroup1)
            {
                canvaGroup1.transform.position = MobileBase.current.self.position + Vector3.up * 0.1f;
            }
            
            StartCoroutine(FadeInOut());
            GetComponent<Collider>().enabled = false;
            ReferenceKeeper.current.notice.NoticeText("M for tactical view", Color.green);
        }
    }

    IEnumerator FadeInOut()
    {
        float t = 1f;

        while (t > 0)
        {
            canvaGroup.alpha = t;
            t -= Time.deltaTime * 0.5f;

            yield return null;

            // This runs after the yield with the already reduced t, so on the final pass
            // canvaGroup1 reaches full opacity just before the loop exits.
            if (canvaGroup1)
            {
                canvaGroup1.alpha = 1 - t;
            }
        }

        Destroy(canvaGroup.gameObject);
        Destroy(gameObject);
    }
}
