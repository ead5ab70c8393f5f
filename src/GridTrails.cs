/*
 * Moves a short-lived trail effect in random axis-aligned zigzags. SetFX places and activates it,
 * then starts Move. Move picks a new direction every 0.2 to 0.5 seconds for about three seconds,
 * then halts the effect and deactivates it. Update applies the current direction and speed every
 * frame.
 */
using System.Collections;
using UnityEngine;

public class GridTrails : MonoBehaviour
{

    Transform self;

    private float speed;
    private Vector3 direction;
    private int directionIdex;

    void Awake()
    {
        self = transform;
    }

    void Update()
    {
        self.localPosition += direction * speed * Time.deltaTime;
    }

    public void SetFX(Vector3 loc, float radius)
    {
        Vector3 startPoint = loc + Random.insideUnitSphere * radius;
        // Mirroring the local y makes it non-negative, so the start point never lies below the
        // parent's origin plane.
        startPoint[1] = Mathf.Abs(startPoint[1]);
        transform.localPosition = startPoint;
        gameObject.SetActive(true);
        // Speed grows with radius: radius 4 gives a speed between 2 and 15.
        speed = Random.Range((radius / 4) + 1, radius * 2.5f + 5);
        StartCoroutine(Move());
    }

    IEnumerator Move()
    {
        // Each wait is subtracted from the countdown, so the zigzag runs about three seconds,
        // overshooting by at most one wait.
        float countDown = 3;
        while(countDown > 0)
        {
            ChangeDirection();
            float interval = Random.Range(0.2f, 0.5f);
            yield return new WaitForSeconds(interval);
            countDown -= interval;
        }
        // A zero direction holds the trail still during the final wait.
        direction = Vector3.zero;
        yield return GameObjectList.current.one;
        gameObject.SetActive(false);
    }

    void ChangeDirection()
    {
        int newIndex = Random.Range(0, 6);
        // Never repeats the previous index. A repeat moves to the next one, so current 5 and draw
        // 5 give 0. A fresh instance starts at 0, so its first move is never up.
        if (directionIdex != newIndex)
        {
            directionIdex = newIndex;
        }
        else
        {
            directionIdex = (newIndex + 1) % 6;
        }
        switch (directionIdex)
        {
            case 0:
                direction = Vector3.up;
                break;
            case 1:
                direction = Vector3.down;
                break;
            case 2:
                direction = Vector3.right;
                break;
            case 3:
                direction = Vector3.left;
                break;
            case 4:
                direction = Vector3.forward;
                break;
            case 5:
                direction = Vector3.back;
                break;
            default:
                break;
        }
    }

}
