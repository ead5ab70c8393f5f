/*
 * Hides the button for players below level 7 who are not unlocked. A click opens an external page
 * in a new browser tab.
 */
using UnityEngine;

public class KickstarterButton : MonoBehaviour 
{
    private void Awake()
    {
        if (SPDatabase.current.playerLevel < 7 && !SPDatabase.current.unlocked)
        {
            gameObject.SetActive(false);
        }
    }

	public void Clicked()
	{
		Application.ExternalEval ("window.open('https://crowdfunding.example/projects/studio/game','_blank')");
	}

}
