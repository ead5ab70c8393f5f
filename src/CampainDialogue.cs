/*
 * Holds inspector-assigned Dialogues arrays for each campaign stage and exposes the most recently
 * awakened instance through the static current.
 */
using UnityEngine;
using UnityEngine.UI;

public class CampainDialogue : MonoBehaviour
{
    public static CampainDialogue current;


    public Dialogues[] Intro;
    public Dialogues[] Med;
    public Dialogues[] Med2;
    public Dialogues[] Complete;
    public Dialogues[] Fail;
    public Dialogues[] step;
    public string string1;

    private void Awake()
    {
        current = this;
    }
}
