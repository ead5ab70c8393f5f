/*
 * Raises one of three shader properties to 1 at a time while the others sink back to 0.2, then
 * moves on to the next in a cycle.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShiftingStr00 : MenuAnimations
{
	int index;
	float baseLine = 0.2f;
	float speed = 0.5f;

	void Awake()
	{
		count = 3;
		ps = new int[count];
		locs = new float[count];

		for (int i = 0; i < 3; i++)
		{
			ps[i] = Shader.PropertyToID("_P0" + i.ToString());
			
		}

		mat = GetComponent<Image>().material;
	}
	
	void Update()
	{
		for (int i = 2; i >= 0; i--)
		{
			if(i == index)
			{
				if(locs[index] < 1)
				{
					// At 0.5 per second, rising from the 0.2 baseline to 1 takes 1.6 seconds.
					locs[index] = Mathf.MoveTowards(locs[index], 1, Time.unscaledDeltaTime * speed);
				}
				else
				index = (index + 1) % 3;
			}
			else
			{
				locs[i] = Mathf.MoveTowards(locs[i], baseLine, Time.unscaledDeltaTime * speed);
			}
			mat.SetFloat(ps[i], locs[i]);
		}
		
	}
}
