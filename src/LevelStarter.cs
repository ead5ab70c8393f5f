/*
 * Wires the level's two base objects into their static current slots and starts the level.
 */
using UnityEngine;

public class LevelStarter : MonoBehaviour
{
    public ForwardBase c;
    public MobileBase f;

    void Awake()
    {
        // Assigned in Awake so that Start methods elsewhere, such as MainCam's, can read
        // MobileBase.current.self.
        ForwardBase.current = c;
        MobileBase.current = f;
        ForwardBase.current.self = ForwardBase.current.transform;
        MobileBase.current.self = MobileBase.current.transform;
    }

    void Start()
    {
        ForwardBase.current.player = Human.current;
        MobileBase.current.player = Human.current;
        GameManager.current.LevelInitilization();
        // The forward base deploys with a delay of 3 and the mobile base with a delay of 5.
        ForwardBase.current.DeployWithDelay(3);
        MobileBase.current.DeployWithDelay(5);
    }

}
