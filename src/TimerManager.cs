/*
 * Creates and reuses countdown slots under this object, using green slots for the Empire faction
 * and red slots for the Federation. Each AddTimer takes a free slot of the right colour, starts
 * it, and then reorders all slots so that those with the most time remaining come first among the
 * children.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

public class TimerManager : MonoBehaviour {
	public TimerSlot redTimer;
	public TimerSlot greenTimer;
	List<TimerSlot> timers = new List<TimerSlot>();
	List<TimerSlot> redTimers = new List<TimerSlot>();
	List<TimerSlot> greenTimers = new List<TimerSlot>();

	public void AddTimer(float time, Factions style, AIEvents type){
		TimerSlot ts = GetTimer (style);
		ts.StartTimer (time, type);
		SortTimers ();
	}
	public void AddTimer(float time, Factions style, string symbol, string title, string des){
		TimerSlot ts = GetTimer (style);
		ts.StartTimer (time, symbol, title, des);
		SortTimers ();
	}
	void SortTimers(){
		// Every slot, inactive ones included, is sorted by remaining time from high to low and
		// moved to the end in that order, so the smallest ends up last: remaining times of 10, 3
		// and 7 end up ordered 10, 7, 3. The order is refreshed only when a timer is added.
		timers = timers.OrderByDescending (o => o.remainingTime).ToList ();
		for (int i = 0; i < timers.Count; i ++){
			timers[i].transform.SetAsLastSibling();
		}
	}
	TimerSlot GetTimer (Factions style){
		switch (style) {
		case Factions.Empire:
			foreach (TimerSlot ts in greenTimers) {
				// An inactive slot is not running a countdown, so it is reused before a new one is
				// created.
				if (!ts.gameObject.activeInHierarchy) {
					return ts;
				}
			}
			TimerSlot tss = Instantiate(greenTimer.gameObject).GetComponent<TimerSlot>();
			// Passing false keeps the prefab's local layout under this object instead of its world
			// position.
			tss.transform.SetParent(transform, false);
			greenTimers.Add (tss);
			timers.Add (tss);
			return tss;
		case Factions.Federation:
			foreach (TimerSlot ts in redTimers) {
				if (!ts.gameObject.activeInHierarchy) {
					return ts;
				}
			}
			TimerSlot tsss = Instantiate(redTimer.gameObject).GetComponent<TimerSlot>();
			tsss.transform.SetParent(transform, false);
			redTimers.Add (tsss);
			timers.Add (tsss);
			return tsss;
		default:
			Debug.Log ("unknown faction" + style);
			return null;
		}
	}
}
