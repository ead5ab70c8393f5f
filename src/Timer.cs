/*
 * Serializable countdown entry with a label and a text colour. CompareTo orders entries by
 * timeRemain ascending and ranks any timer above null, so sorting puts the soonest timer first.
 */
using UnityEngine;
using System;

[System.Serializable]
public class Timer : IComparable<Timer>
{
    public string name;
    public float timeRemain;
    public Color textColor;

    public Timer(string newName, float newTimer, Color c)
    {
        name = newName; timeRemain = newTimer;
        textColor = c;
    }

    public int CompareTo(Timer other)
    {
        if (other == null)
        {
            return 1;
        }
        else if (timeRemain - other.timeRemain < 0)
        {
            return -1;
        }
        else if (timeRemain == other.timeRemain)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }
}
