/*
 * Second intro-mission tutorial step, removed in Awake by the same mission and unlock check. When
 * the Player enters, it reveals the first ability button with an abilityCircle marker attached,
 * shows the Q prompt and cross-fades the two panels. After the fade, three energy gun units are
 * queued at the three landing spots, and the trigger and first panel are destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TutorialTrigger2 : MonoBehaviour
{
    public CanvasGroup canvaGroup;
    public CanvasGroup canvaGroup1;
    public Transform landingSpot;
    public Transform landingSpot2;
    public Transform landingSpot3;
    public GameObject abilityCircle;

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
            StartCoroutine(FadeInOut());
            ReferenceKeeper.current.abilities[0].gameObject.SetActive(true);
            // The marker is moved onto the button before SetParent, so it sits on the button and
            // then follows it.
            var t = Instantiate(abilityCircle);
            t.transform.position = ReferenceKeeper.current.abilities[0].transform.position;
            t.transform.SetParent(ReferenceKeeper.current.abilities[0].transform);
            // Turning the collider off keeps later entries from starting a second fade and queuing
            // more units.
            GetComponent<Collider>().enabled = false;
            canvaGroup1.transform.position = MobileBase.current.self.position + Vector3.up * 0.1f;
            ReferenceKeeper.current.notice.NoticeText("Q to use ability", Color.green);
        }
    }

    IEnumerator FadeInOut()
    {
        float t = 1f;

        while (t > 0)
        {
            canvaGroup.alpha = t;
            if (canvaGroup1)
            {
                canvaGroup1.alpha = 1 - t;
            }


            // t drops by 0.5 per second, so the cross-fade lasts about two seconds before units
            // are queued.
            t -= Time.deltaTime * 0.5f;

            yield return null;
        }

        AI.current.GetComponent<Player>().AddUnitWithDelay(ItemTypes.Unit_I_EnergyGun, landingSpot.position, 5f);
        AI.current.GetComponent<Player>().AddUnitWithDelay(ItemTypes.Unit_I_EnergyGun, landingSpot2.position, 5f);
        AI.current.GetComponent<Player>().AddUnitWithDelay(ItemTypes.Unit_I_EnergyGun, landingSpot3.position, 5f);
        Destroy(canvaGroup.gameObject);
        Destroy(gameObject);

    }
}
