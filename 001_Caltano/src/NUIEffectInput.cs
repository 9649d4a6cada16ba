/*
 * Plays a tap effect where a touch ends. Start loads one effect instance, parents it here and
 * links its depth helper to this panel. Update moves the effect to the touch point through the
 * NGUI camera and replays all its particle systems.
 */
using UnityEngine;

public class NUIEffectInput : MonoBehaviour {

	public Camera nguicamera;

	private GameObject effect;

	private ParticleSystem[] particles;

	private NParticleDepth depth;

	void Start () 
    {
		effect = NManagerResources2.Load<GameObject>("Effect/vfx_u_dianji_01");
		effect = GameObject.Instantiate(effect) as GameObject;
		effect.transform.parent = transform;
		effect.transform.localPosition = Vector3.zero;
		effect.transform.localScale = Vector3.one;
		depth = effect.GetComponent<NParticleDepth>();
		depth.parentPanel  = gameObject.GetComponent<UIPanel>();
		particles = effect.GetComponentsInChildren<ParticleSystem>();
	}

	void Update () 
    {
		if(nguicamera == null)
		   return;
		// Only the first touch is checked, and the effect fires once, when that touch ends.
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				Vector3 v3 = nguicamera.ScreenToWorldPoint(Input.GetTouch(0).position);
				
				depth.HandUpdate();
				effect.transform.position = v3;

				for(int i = 0; i < particles.Length; i++)
					particles[i].Play();
			}
		}
	}
}
