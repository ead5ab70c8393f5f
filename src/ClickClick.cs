/*
 * Registers a static instance and destroys itself unless campaign progress is Space_Mission and
 * unlocked is false.
 */
using UnityEngine;

public class ClickClick : MonoBehaviour
{
    public static ClickClick current;
    void Awake()
    {
        current = this;
        if(SPDatabase.current.campainProgress != CampainMission.Space_Mission || SPDatabase.current.unlocked)
            Destroy(gameObject);
    }
}
