/*
 * Shows a shield mesh while recent hits fade: OnHit stores each hit's local position and alpha in
 * a ring of six shader vectors and starts ShieldRoutine, which enables the renderer, decays every
 * alpha each tenth of a second, and hides it once curTime reaches twice DecaySpeed. OnDisable
 * stops the routine and resets this state.
 */
using System.Collections;
using UnityEngine;

[AddComponentMenu("Forge3D/Force Field/Force Field")]
public class Forcefield_Mobile : MonoBehaviour
{
	private Material mat;
	private MeshFilter mesh;

	private int[] shaderPropsID;
	private Vector4[] shaderProps;
	private int interpolators = 6;
	private int curProp = 0;
	private float curTime = 2.0f;
	public GameObject shield;



	public float DecaySpeed = 2f;
	private float ReactSpeed = 0.3f;
	private bool fading=false;
	public MeshRenderer shieldRenderer;
	void Awake()
	{

		mat = shield.GetComponent<Renderer>().material;
		mesh = shield.GetComponent<MeshFilter>();
		shieldRenderer = shield.GetComponent<MeshRenderer>();
		shieldRenderer.enabled = false;
		shaderPropsID = new int[interpolators];
		for (int i = 0; i < interpolators; ++i)
			shaderPropsID[i] = Shader.PropertyToID("_Pos_" + i);
		shaderProps = new Vector4[interpolators];
	}

	public void OnHit(Vector3 hitPoint, float hitAlpha = 1.0f)
	{
		// curTime only advances inside ShieldRoutine, so hits within ReactSpeed of the last
		// accepted one are dropped; the initial 2.0 lets the first hit through.
		if (curTime >= ReactSpeed)
		{
			curTime = 0.0f;
			if (!fading && gameObject.activeInHierarchy)
				StartCoroutine(ShieldRoutine());
			Vector4 shaderHit = mesh.transform.InverseTransformPoint(hitPoint);
			shaderHit.w = Mathf.Clamp(hitAlpha, 0, 1);
			shaderProps[curProp] = shaderHit;
			++curProp;
			if (curProp == interpolators)
				curProp = 0;
		}

	}
	void FadeMask()
	{
		for (int i = 0; i < interpolators; i++)
		{
			Vector4 temp = shaderProps[i];
			temp .w= 0;
			// Only w shrinks: with DecaySpeed 2 each tick keeps 80% of the alpha, 1 to 0.8 to
			// 0.64.
			shaderProps[i] = Vector4.Lerp(shaderProps[i], temp, 0.1f * DecaySpeed);
			mat.SetVector(shaderPropsID[i], shaderProps[i]);
		}

    }
	IEnumerator ShieldRoutine()
	{
		fading = true;
		
		shieldRenderer.enabled = true;
		while(curTime < DecaySpeed * 2)
		{
			yield return GameObjectList.current.one_tenth;
			curTime += 0.1f;
			FadeMask();
		}
		fading = false;
		
		shieldRenderer.enabled = false;
	}
	void OnDisable()
	{
		StopAllCoroutines();
		fading = false;
		curTime = ReactSpeed;
		shieldRenderer.enabled = false;
	}
}
