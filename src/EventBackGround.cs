/*
 * Background used by EventCam; it adds nothing beyond MenuModule.
 */
using UnityEngine;

public class EventBackground : MenuModule {

}
