/*
 * Moves a pooled trail across the local XZ plane in random eight-way steps until its time runs out
 * or it hits an InvisibleBlock. SetFX places and activates it with a random speed and heading.
 * Move then picks a new direction every dirChangeMin to dirChangeMax seconds, while Update applies
 * the motion each frame. A hit reveals the block, spawns a detection blast and stops the trail.
 * Either way, the trail waits on GameObjectList's shared yield and then deactivates for reuse.
 */
using UnityEngine;
using System.Collections;

public class DetectTrail : MonoBehaviour
{
    Transform self;
    float speed;
    public float speedMax = 20f;
    public float speedMin = 10f;
    public float dirChangeMin = 0.5f;
    public float dirChangeMax = 1f;
    float leftTime = 5f;
    /// <summary>
    /// Eight unit directions 45 degrees apart around the Y axis, stepping from +X toward +Z.
    /// </summary>
    Vector3[] vectors = new Vector3[8] {
    new Vector3(1, 0, 0), new Vector3(0.707f, 0, 0.707f),
    new Vector3(0, 0, 1), new Vector3(-0.707f, 0, 0.707f),
    new Vector3(-1, 0, 0), new Vector3(-0.707f, 0, -0.707f),
    new Vector3(0, 0, -1), new Vector3(0.707f, 0, -0.707f),
    };
    Vector3 direction;
    int directionIdex;
    void Awake()
    {
        self = transform;
    }
    void Update()
    {
        self.localPosition += direction * speed * Time.deltaTime;
    }
    IEnumerator Move()
    {
        while (leftTime > 0f)
        {
            direction = ChangeDirection();
            float changeDirection = Random.Range(dirChangeMin, dirChangeMax);
            yield return new WaitForSeconds(changeDirection);
            // With leftTime at 5 and the default 0.5 to 1 second range, a trail makes about five
            // to ten direction picks.
            leftTime -= changeDirection;
        }
        direction = Vector3.zero;
        yield return GameObjectList.current.five;
        gameObject.SetActive(false);
    }
    void OnTriggerEnter(Collider other)
    {
        var invisBlock = other.GetComponent<InvisibleBlock>();
        if(invisBlock)
        {
            invisBlock.Detected();
            GameObjectList.current.Explosion(Explosions.Detection_Blast0, self.localPosition, default(Quaternion));
            // Zeroing leftTime ends Move's loop at its next check.
            leftTime = 0f;
            direction = Vector3.zero;
        }
    }
    Vector3 ChangeDirection()
    {
        // Random.Range on ints excludes the upper bound, so the offset is 0, 1 or 2. Since
        // directionIdex is set only in SetFX, every pick stays within three neighbouring
        // directions of the start; for example, 7 plus 2 gives 9, which wraps to 1.
        int newDirecIndex = Random.Range(0, 3) + directionIdex;
        newDirecIndex = newDirecIndex > vectors.Length-1 ? newDirecIndex - 8 : newDirecIndex;
        return vectors[newDirecIndex];
    }
    public void SetFX(Vector3 loc)
    {
        // A value from 0 to 7, selecting one of the eight vectors.
        directionIdex = Random.Range(0, 8);
        transform.localPosition = loc;
        gameObject.SetActive(true);
        speed = Random.Range(speedMin, speedMax);
        // Resetting leftTime here makes each reuse from the pool get a full five seconds.
        leftTime = 5f;
        StartCoroutine(Move());
    }
}
