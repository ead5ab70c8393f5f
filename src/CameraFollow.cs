/*
 * Each frame, moves its own transform to MobileBase's x and z position at a fixed height of 100.
 * It also publishes itself through the static current when Start runs.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {

    public static CameraFollow current;

    Transform self;

    public bool minimap;
    public float smoothing = 1;
    public Vector3 offset;
    public Vector3 targetCamPos;

    public bool fullMap;

    public float camShakeTime = -1;
    public float camShakeMag;

#region MonoBehaviour Functions
    void Awake()
    {
        self = gameObject.transform;
    }

    void Start() {
        current = this;
    }

    void Update()
    {
        self.position = new Vector3(MobileBase.current.self.position.x, 100, MobileBase.current.self.position.z);
    }
#endregion
}
