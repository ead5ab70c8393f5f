/*
 * States of a pause controller: pausing, unpausing, idle and paused.
 */
using UnityEngine;

namespace TeamUtility.IO.Examples
{
    public enum PauseManagerState
    {
        Pausing,
        UnPausing,
        Idle,
        Paused
    }
}
