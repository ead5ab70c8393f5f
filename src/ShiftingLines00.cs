/*
 * Drives five shader properties on the Image material. Each drifts toward a random target between
 * -0.2 and 1.2 at its own speed, then picks a new target after a random 0.5 to 1.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShiftingLines00 : MenuAnimations
{
	
	void Awake()
	{
		count = 5;
		ps = new int[count];
		speeds = new float[count];
		timers = new float[count];
		destinations = new float[count];
		locs = new float[count];
		

		for (int i = 0; i < count; i++)
		{
			ps[i] = Shader.PropertyToID("_P0" + i.ToString());
			speeds[i] = Random.Range(0.2f, 0.4f);
			destinations[i] = Random.Range(-0.2f, 1.2f);
			timers[i] = Random.Range(0.5f, 1.5f);
		}


		mat = GetComponent<Image>().material;
	}

	void Update()
	{
		
		for (int i = 0; i < count; i++)
		{
			if(timers[i] > 0)
			{
				// At 0.2 to 0.4 units per second, a 1.5-second window covers at most 0.6.
				locs[i] = Mathf.MoveTowards(locs[i], destinations[i], speeds[i] * Time.unscaledDeltaTime);
				timers[i] -= Time.unscaledDeltaTime;
			}
			else
			{
				// On the frame a timer runs out the value does not move; it only re-rolls timer
				// and target.
				timers[i] = Random.Range(0.5f, 1.5f);
				destinations[i] = Random.Range(-0.2f, 1.2f);
			}
			

			mat.SetFloat(ps[i], locs[i]);
		}

	}


}
