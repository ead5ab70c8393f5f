/*
 * Steers a pooled missile toward its target in three phases, restarted by OnEnable each time it is
 * activated. For up to one second it aims at a point 0.25 units above the target, turned by a
 * random yaw that shrinks toward zero unless straight is set. Then it homes directly while
 * CheckTarget passes, and finally flies straight for three seconds before deactivating and
 * spawning its impact effect at its last position.
 */
using UnityEngine;
using System.Collections;

public class HomeMissle : CollidingProjectiles
{
    AudioSource source;
    TrailRenderer trail;
    public int tiltAngle;
    float randomAngle;
    bool toDie;

    protected override void Awake()
    {
        base.Awake();
        source = GetComponent<AudioSource>();
        trail = GetComponentInChildren<TrailRenderer>();
    }

    void OnEnable()
    {
        // Uses the int overload of Random.Range, so tiltAngle 20 gives a whole number from -20 to
        // 19; at 32 degrees per second a 20 degree offset reaches zero after 0.625 seconds.
        randomAngle = Random.Range(-tiltAngle, tiltAngle);
        StartCoroutine(TrackTarget());
        source.Play();
        trail.enabled = true;
    }

    protected override void OnDisable()
    {
        trail.enabled = false;
        base.OnDisable();
    }

    IEnumerator TrackTarget()
    {
        float turnTimer = 1f;
        while (CheckTarget() && turnTimer > 0f)
        {
            if (straight)
            {
                self.rotation = Quaternion.LookRotation(target.self.position - self.position + Vector3.up * 0.25f);
            }
            else
            {
                self.rotation = Quaternion.LookRotation(target.self.position - self.position + Vector3.up * 0.25f) * Quaternion.AngleAxis(randomAngle, Vector3.up);
            }
            self.Translate(Vector3.forward * velocity * Time.deltaTime);
            turnTimer -= Time.deltaTime;
            randomAngle = Mathf.MoveTowards(randomAngle, 0, Time.deltaTime * 32f);
            yield return null;
        }

        while (CheckTarget())
        {
            self.rotation = Quaternion.LookRotation(target.self.position - self.position + Vector3.up * 0.25f);
            self.Translate(Vector3.forward * velocity * Time.deltaTime);
            yield return null;
        }
        float timer = 3;
        while (timer > 0)
        {
            self.Translate(Vector3.forward * velocity * Time.deltaTime);
            timer -= Time.deltaTime;
            yield return null;
        }
        gameObject.SetActive(false);
        GameObjectList.current.Explosion(impactFX, self.position, default(Quaternion), false, default(Color));
    }
}
