/*
 * Attaches itself to MobileBase and emits detection trails from a pool of 20. Start builds the
 * pool, prepares the detection blast effect and begins StartDetection. That loop waits interval
 * seconds at a time and launches the first inactive trail from this position; a tick with all 20
 * active sends none.
 */
using UnityEngine;
using System.Collections;

public class DetectorTrailOrigin : MonoBehaviour
{
    public float interval;
    WaitForSeconds intervalCached;
    private DetectTrail[] detectTrails = new DetectTrail[20];

    void Start()
    {
        // Passing false keeps the local position, rotation and scale instead of preserving the
        // world placement.
        transform.SetParent(MobileBase.current.self, false);
        // One cached wait object is reused on every loop pass.
        intervalCached = new WaitForSeconds(interval);

        for (int i = 0; i < detectTrails.Length; i++)
            detectTrails[i] = Instantiate(GameObjectList.current.fancyEffects.detectTrail).GetComponent<DetectTrail>();
        StartCoroutine(StartDetection());
        GameObjectList.current.InitializeFXPooling(Explosions.Detection_Blast0);
    }
    IEnumerator StartDetection()
    {
        while (true)
        {
            yield return intervalCached;
            SendOutTrails();
        }
    }
    void SendOutTrails()
    {
        for (int i = 0; i < detectTrails.Length; i++)
        {
            if (!detectTrails[i].gameObject.activeInHierarchy)
            {
                detectTrails[i].SetFX(transform.position);
                break;
            }
        }
    }
}
