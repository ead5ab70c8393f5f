/*
 * Animates a drop pod that falls from 100 units above a point. On landing it plays particles and
 * sound and shakes the camera if near the mobile base, then rises back and deactivates. DropTarget
 * and DropLocation set the landing point gg and start Dropping. Extraction runs Extract instead,
 * which tracks a unit's moving position and calls the unit's Extraction on touchdown. OnEnable
 * restarts the sparkles and the falling sound on each activation.
 */
using UnityEngine;
using System.Collections;

//Seperate The Particls
public class Droppod : MonoBehaviour
{

	public float fadeDelay = 1;
	public float FadeSpeed = 0.05f;
	public int speed;
	public int returnSpeed;
	public Transform target;
	float timer;
	Renderer th;
	float temp;
	float durationInv;
	public Vector3 gg;
	Transform self;

	public ParticleSystem sparkles;
	public AudioSource droppingSound;

	public ParticleSystem landing;
	Transform landingParticleTrans;
	public AudioSource landingSound;

	void Awake()
	{
		self = transform;
        //Set Landing Particle Position and Use it To conduct landng Effect
        landing = Instantiate<GameObject>(landing.gameObject).GetComponent<ParticleSystem>();
        // landing is replaced in Awake by its own instance, so each pod moves a separate landing
        // effect.
        landingParticleTrans = landing.transform;
    }

    void OnEnable()
    {
        sparkles.Play(false);
        droppingSound.Play();

        // DropTarget assigns target before enabling, so gg becomes that position here;
        // DropLocation writes gg itself instead.
        if (target)
            gg = target.position;

    }

    IEnumerator Dropping()
    {
        // Moves toward gg at speed units per second until the pod is no longer above it.
        while (self.position.y - gg.y > 0)//100m上昇して落ちる
        {
            self.position = Vector3.MoveTowards(self.position, gg, speed * Time.deltaTime);
            yield return null;
        }


        sparkles.Stop();
        sparkles.Clear();
        droppingSound.Stop();

        landingParticleTrans.position = self.position + 0.1f * Vector3.up;
        landing.Play();
        landingSound.Play();

        // The shake happens only within 40 units of the mobile base on both x and z, a square
        // area; pods scaled above 2 get the stronger shake.
        if (Mathf.Abs(self.position.x - MobileBase.current.self.position.x) < 40)
        {
            if (Mathf.Abs(self.position.z - MobileBase.current.self.position.z) < 40)
            {
                if (self.localScale.x > 2)
                    MainCam.current.CamShake();
                else
                    MainCam.current.SmallCamShake();
            }
        }

        yield return GameObjectList.current.one;

        // Rises at returnSpeed until 100 units above the landing height, then resets its scale and
        // deactivates for reuse.
        while (self.position.y - gg.y < 100)//上昇　待機位置の上まで
        {
            self.position = new Vector3(self.position.x, self.position.y + returnSpeed * Time.deltaTime, self.position.z);
            yield return null;
        }

        //SmallReset
        self.localScale = new Vector3(1, 1, 1);

        target = null;
        gameObject.SetActive(false);
    }

    IEnumerator Extract(WorldObject target)
    {
        // Follows the unit's x and z while descending, so a moving unit is still met.
        while (self.position.y - target.self.position.y > 0)//100m上昇して落ちる
        {
            self.position = new Vector3(target.self.position.x, self.position.y - speed * Time.deltaTime, target.self.position.z);
            yield return null;
        }


        sparkles.Stop();
        sparkles.Clear();
        droppingSound.Stop();

        landingParticleTrans.position = self.position + 0.1f * Vector3.up;
        landing.Play();
        landingSound.Play();

        target.Extraction();

        if(Mathf.Abs(self.position.x - MobileBase.current.self.position.x) < 40)
        {
            if (Mathf.Abs(self.position.z - MobileBase.current.self.position.z) < 40)
            {
                if (self.localScale.x > 2)
                    MainCam.current.CamShake();
                else
                    MainCam.current.SmallCamShake();
            }
        }

        yield return GameObjectList.current.one;

        // Unlike Dropping, this rise stops at world height 100 rather than 100 units above the
        // landing point.
        while (self.position.y < 100)//上昇　待機位置の上まで
        {
            self.position = new Vector3(self.position.x, self.position.y + returnSpeed * Time.deltaTime, self.position.z);
            yield return null;
        }

        //SmallReset
        self.localScale = new Vector3(1, 1, 1);

        target = null;
        gameObject.SetActive(false);
    }

    public void DropTarget(Transform targetTrans, float scale = 1)
    {
        target = targetTrans;

        transform.position = target.position + new Vector3(0, 100, 0);
        transform.localScale = Vector3.one * scale;
        gameObject.SetActive(true);
        StartCoroutine(Dropping());
    }

    public void DropLocation(Vector3 targetVec, float scale = 2)
    {
        gg = targetVec;
        transform.position = targetVec + new Vector3(0, 100, 0);
        transform.localScale = Vector3.one * scale;
        gameObject.SetActive(true);
        StartCoroutine(Dropping());
    }

    public void Extraction(WorldObject unit)
    {
        transform.position = unit.self.position + new Vector3(0, 100, 0);
        transform.localScale = Vector3.one * (unit.sphereColli.radius + 0.2f) * 0.7f;
        gameObject.SetActive(true);
        StartCoroutine(Extract(unit));
    }

}
