/*
 * Shows the loading screen and scrolls its icon upward without end until the object is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LoadingToMenu : MonoBehaviour 
{
	public float speed;
	public RectTransform icon;
	private Image background;
	private Image iconImage;
	public RectTransform lowerleft;
	public RectTransform upperright;
    public Sprite empire;
    public Sprite union;

    public void LoadImage(bool won = true)
    {
        gameObject.SetActive(true);
        // The won argument is not read, and EmpireFlag always runs.
        StartCoroutine(EmpireFlag());
    }

	IEnumerator EmpireFlag()
	{
		// Endless loop that moves the icon up by speed units per second. Disabling the object is
		// the only way to stop it.
		while (true)
		{
			icon.position += Time.deltaTime * Vector3.up * speed;
			yield return null;
		}
	}

	void OnDisable()
	{
		StopAllCoroutines();
	}
}
