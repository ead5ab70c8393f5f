/*
 * Tension bar reached through a static instance, holding its fill image and Animator. Hovering
 * shows a fixed explanation in the objective panel, and leaving does nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class DPPowerBar : MonoBehaviour
{
    public static DPPowerBar current;
    public Image fill;
    public Animator animator;
    void Awake()
    {
        current = this;
        animator = GetComponent<Animator>();
    }
    public void MouseOverDescriptions()
    {
        ReferenceKeeper.current.objPanel.SetMenu("Tension Indicator", "Tension: Your Threat in the eyes of enemies\nEnemies will deploy units and use tactics accordingly.");

    }
    public void MouseOverCancel()
    {
    }

}
