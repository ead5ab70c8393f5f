/*
 * Polls whether the player base stands over this block's footprint. When it does, it fires AI
 * reactions and then switches the block off, which also ends the polling coroutine.
 */
using UnityEngine;
using System.Collections;

public class InvisibleBlock : MonoBehaviour
{
	private Renderer blockRenderer;
	private Transform self;

	private void Awake()
	{
		blockRenderer = GetComponent<Renderer>();
		self = transform;
	}

	private void OnEnable()
	{
		// Started in OnEnable so that polling resumes whenever the object is re-enabled.
		StartCoroutine(CheckPlayer());
	}

	public void Detected()
	{
		blockRenderer.enabled = true;
		StartCoroutine(ReDisable());
	}

	private IEnumerator ReDisable()
	{
		// Briefly shows the block by yielding the shared `three` instruction before hiding it
		// again.
		yield return GameObjectList.current.three;
		blockRenderer.enabled = false;
	}

	private IEnumerator CheckPlayer()
	{
		while (true)
		{
			// Compares local positions against the renderer's half-size on the x and z axes only,
			// so height is ignored.
			if (Mathf.Abs(MobileBase.current.self.localPosition.x - self.localPosition.x) < blockRenderer.bounds.extents.x)
			{
				if (Mathf.Abs(MobileBase.current.self.localPosition.z - self.localPosition.z) < blockRenderer.bounds.extents.z)
				{
					ActivateBlock();
				}
			}
			// Picks a random entry from oneToTwoSec for each wait, so checks are spread out
			// instead of running every frame.
			yield return GameObjectList.current.oneToTwoSec[Random.Range(0, GameObjectList.current.oneToTwoSec.Length)];
		}
	}

	private void ActivateBlock()
	{
		GameObjectList.current.StatusUp(Factions.Federation, AI.current.InvisBlockLines(), self.localPosition);
		AI.current.TrigEvents(AIEvents.Bomb_Wave_Random);
		AI.current.TrigEvents(AIEvents.AttackWave_Fullforce);
		// Raises the AI resource by 2 on each activation, alongside the bomb and attack wave
		// events.
		AI.current.aIResource += 2;
		GameObjectList.current.GridTrailFX(Factions.Federation, self.localPosition, blockRenderer.bounds.extents.x);
		blockRenderer.enabled = false;
		gameObject.SetActive(false);
	}
}
