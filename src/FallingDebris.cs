/*
 * Drops physics debris near the camera at intervals while the debris setting is on. If the setting
 * is off when the object loads, the object destroys itself.
 */
using UnityEngine;
using System.Collections;

public class FallingDebris : MonoBehaviour {

	public Rigidbody[] fallingDes;
	public float thrust = 10;

	void Awake(){
		if(!SPDatabase.current.playerSetting.physicDebri){
			Destroy(gameObject);
			return;
		}
		StartCoroutine(StartFalling());
	}

	IEnumerator StartFalling(){
		yield return new WaitForSeconds(10);

		// The setting is checked once per cycle, so turning it off ends the loop after the current
		// piece.
		while(SPDatabase.current.playerSetting.physicDebri){
			int drawer = Random.Range(0,fallingDes.Length);
			// A random piece spawns within one unit of the camera and is aimed at a point up to 40
			// units from the mobile base.
			fallingDes[drawer].transform.position = MainCam.current.self.position + Random.insideUnitSphere;
			fallingDes[drawer].transform.LookAt(MobileBase.current.self.position + Random.insideUnitSphere * 40);
			fallingDes[drawer].gameObject.SetActive(true);
			fallingDes[drawer].AddForce(transform.forward*thrust,ForceMode.Impulse);
			// The piece stays visible for the shared ten wait, then is hidden before the expiry
			// wait.
			yield return GameObjectList.current.ten;
			fallingDes[drawer].gameObject.SetActive(false);
			yield return GameObjectList.current.fxExpiray;
		}
	}
}
