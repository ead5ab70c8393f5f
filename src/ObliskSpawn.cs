/*
 * A wandering unit that picks a new destination when enabled. It does so again whenever it stands
 * still and its first weapon's sound is not playing. Each pick has 3 in 20 odds of going to
 * ForwardBase; otherwise it goes to a random AIDetection.fullCollection entry.
 */
using UnityEngine;
using RTS;

public class ObliskSpawn : Unit
{
	protected override void OnEnable () {
		base.OnEnable();
		HeadToRandomTarget();
	}
	protected override void DecideWhatToDo () {
		// Standing still means both horizontal velocity components are under 0.1.
		if(Mathf.Abs(nav.velocity.x) < 0.1f){
			if(Mathf.Abs(nav.velocity.z) < 0.1f && !weapon[0].source.isPlaying){
				HeadToRandomTarget();
			}
		}
	}
	void HeadToRandomTarget () {
		int rand = Random.Range(0, 20);
		if(rand < 3){
			nav.SetDestination(ForwardBase.current.self.position);
		}
		else{
			nav.SetDestination(AIDetection.fullCollection[Random.Range(0, AIDetection.fullCollection.Count)].self.position);
		}
	}
}
