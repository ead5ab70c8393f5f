/*
 * Two-ring highlight placed on a world object. SetRim sizes and colours the rings and drops them
 * into place, Update keeps the rim on its target, and EndRim fades and widens the rings before
 * hiding them. fadingOut keeps the fade from starting twice and lets a new SetRim interrupt it.
 */
using UnityEngine;
using System.Collections;

public class GlowRimAnimations : MonoBehaviour {

	public Renderer rimTop;
	public Renderer rimBot;

	Transform self;
	/// <summary>
	/// Resting heights that the drop animation returns to.
	/// </summary>
	float topOrigin;
	float botOrigin;

	WorldObject target;

	bool fadingOut;

	void Awake(){
		self = transform;
		topOrigin = rimTop.transform.localPosition.y;
		botOrigin = rimBot.transform.localPosition.y;
	}

	void Update(){
		// Once the target dies, the rim fades out.
		if(!target.dead){
			self.localPosition = target.self.localPosition;
		}else{
			EndRim();
		}
	}

	public void SetRim(float radius, WorldObject center){
		target = center;
		// Each ring's scale is twice the radius.
		rimTop.transform.localScale = Vector3.one * radius * 2;
		rimBot.transform.localScale = Vector3.one * radius * 2;
		// The drop restarts only when the rim is hidden or fading; retargeting a visible rim just
		// resizes and recolours it.
		if(!gameObject.activeInHierarchy || fadingOut){
			gameObject.SetActive(true);
			StopAllCoroutines();
			fadingOut = false;
			StartCoroutine(DropDown());
		}
		// Each channel is the sum of two team-colour channels, so a pure red team gives (1, 0, 1).
		// The bottom ring is translucent at 0.4 alpha.
		rimTop.material.color = new Color(center.player.teamColor.r + center.player.teamColor.g,center.player.teamColor.g+ center.player.teamColor.b,center.player.teamColor.b + center.player.teamColor.r);
		rimBot.material.color = new Color(center.player.teamColor.r + center.player.teamColor.g,center.player.teamColor.g+ center.player.teamColor.b,center.player.teamColor.b + center.player.teamColor.r, 0.4f);
	}

	public void EndRim(){
		if(!fadingOut && gameObject.activeInHierarchy){
			StartCoroutine(FadeOut());
			fadingOut = true;
		}
	}

	IEnumerator DropDown(){
		rimBot.gameObject.SetActive(false);
		rimTop.gameObject.SetActive(true);
		// Each ring starts 20 units above its rest height and falls at 60 units per second, which
		// takes about a third of a second.
		rimTop.transform.localPosition += Vector3.up * 20;
		while(rimTop.transform.localPosition.y > topOrigin){
			rimTop.transform.localPosition -= 60*Vector3.up * Time.deltaTime;
			yield return null;
		}
		// Snaps the ring to its rest height and also sets its local x and z to zero.
		rimTop.transform.localPosition = new Vector3(0,topOrigin,0);
		rimBot.gameObject.SetActive(true);
		rimBot.transform.localPosition += Vector3.up * 20;
		while(rimBot.transform.localPosition.y > botOrigin){
			rimBot.transform.localPosition -= 60*Vector3.up * Time.deltaTime;
			yield return null;
		}
		rimBot.transform.localPosition = new Vector3(0,botOrigin,0);
	}

	IEnumerator FadeOut(){
		// Alpha drops by one per second while scale grows by five per second. The top ring fades
		// fully before the bottom one starts.
		while(rimTop.material.color.a > 0){
			rimTop.material.color -= Time.deltaTime * Color.black;
			rimTop.transform.localScale += Time.deltaTime * 5 * Vector3.one; 
			yield return null;
		}
		rimTop.gameObject.SetActive(false);
		while(rimBot.material.color.a > 0){
			rimBot.material.color -= Time.deltaTime * Color.black;
			rimBot.transform.localScale += Time.deltaTime * 5 * Vector3.one; 
			yield return null;
		}
		rimBot.gameObject.SetActive(false);
		fadingOut = false;
		gameObject.SetActive(false);
	}
}
