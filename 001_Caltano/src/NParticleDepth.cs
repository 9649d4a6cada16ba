using UnityEngine;

/// <summary>
/// Keeps every particle system and trail renderer material under this object at a render queue of
/// the parent UIPanel's starting render queue plus depth. HandUpdate runs each frame and rewrites
/// materials only when that sum differs from the cached panelRq.
/// </summary>
public class NParticleDepth : MonoBehaviour
{
	public int depth;
	public UIPanel parentPanel;

	private int panelRq;
	private ParticleSystem[] systems;
	private TrailRenderer[] trails;

	void Start()
	{
		panelRq = -1;
		systems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
		trails = gameObject.GetComponentsInChildren<TrailRenderer>(true);
		if (parentPanel == null)
		{
			parentPanel = gameObject.GetComponentInParent<UIPanel>();
		}
	}

	void OnDestroy()
	{
		if (parentPanel != null)
		{
			parentPanel = null;
		}
	}

	void OnEnable()
	{
		// Resetting the cache here makes the next update reapply the queue after the object is
		// re-enabled.
		panelRq = -1;
	}

	void Update()
	{
		HandUpdate();
	}

	public void HandUpdate()
	{
		// With no panel found nothing is changed; e.g. starting queue 3000 and depth 5 gives 3005,
		// written once until either value changes.
		if (parentPanel == null || parentPanel.startingRenderQueue + depth == panelRq)
		{
			return;
		}

		panelRq = parentPanel.startingRenderQueue + depth;
		for (int i = 0; i < systems.Length; i++)
		{
			SetRenderQueue(systems[i].renderer.materials);
		}
		for (int i = 0; i < trails.Length; i++)
		{
			SetRenderQueue(trails[i].renderer.materials);
		}
	}

	private void SetRenderQueue(Material[] materials)
	{
		for (int i = 0; i < materials.Length; i++)
		{
			materials[i].renderQueue = panelRq;
		}
	}

	public void Play()
	{
		if (parentPanel != null)
		{
			for (int i = 0; i < systems.Length; i++)
			{
				systems[i].Play();
			}
		}
	}
}
