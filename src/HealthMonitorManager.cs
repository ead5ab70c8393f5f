/*
 * Pool of health monitor slots kept under this object. GetSlot returns the first untaken slot or
 * instantiates a new one. A slot is marked taken only in its SetUp, so callers should set it up
 * before asking for another slot.
 */
using UnityEngine;
using System.Collections.Generic;

public class HealthMonitorManager : MonoBehaviour {


	public HealthMonitorSlot healthMonitor;

	List<HealthMonitorSlot> slots = new List<HealthMonitorSlot>();

	public HealthMonitorSlot GetSlot(){
		foreach(HealthMonitorSlot slot in slots)
			if(!slot.taken)
				return slot;
		HealthMonitorSlot newBox = ((GameObject)Instantiate(healthMonitor.gameObject)).GetComponent<HealthMonitorSlot>();
		newBox.transform.SetParent(transform,false);
		slots.Add(newBox);
		return newBox;
	}
}
