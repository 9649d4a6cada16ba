/*
 * Shows and animates a star object, then 0.1 seconds later plays a sound and the particle system.
 */
using UnityEngine;

public class NEventStar : NTreeLeaf
{
	public GameObject starObject;
	public ParticleSystem system;

	protected override void TreeData(string eventKey, object data) {
		starObject.SetActive(true);
		
		starObject.animation.Play();

		// Invoke finds the method by name, so renaming Play stops the delayed call.
		Invoke("Play", 0.1f);
	}

	private void Play() {
		if(system != null) {
			NManagerSoundEffect.Instance.PlaySound("levelstar");
			system.Play();
		}
	}
}
