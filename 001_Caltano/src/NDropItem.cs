/*
 * Moves a dropped item through three phases, each guarded by a flag in Update. It first flies in
 * an arc to a random ground point, then spins in place, then enters an absorb phase whose motion
 * subclasses supply through UpdateAbsorb. At the end, AfterAbsorb plays a sound and deactivates
 * the object. One elapsed-time field serves all phases and is reset at each change of phase. Init
 * bakes both sound clips.
 */
using UnityEngine;

public class NDropItem : MonoBehaviour
{
	public  string				m_sDropAudio = string.Empty;
	public	Vector3				m_vRotateSpeed = new Vector3(0.0f, 15.0f, 0.0f);
	public	AnimationCurve		m_pCurve;
	public  float               m_fDropHeight = 2.0f;
	public  float               m_fDropRadius = 2.0f;
	public	float				m_fDropTime = 1.0f;
	public	float				m_fMinStayTime;
	public	float				m_fMaxStayTime = 1.0f;
	public	float				m_fAbsorbTime = 1.0f;

	protected Vector3			m_vDropPos = Vector3.zero;
	protected float				m_fStayTime;
	protected Vector3			m_vAbsorbDir = Vector3.zero;
	protected float				m_fAbsorbDis;
	protected float				m_fElapsedTime;

	private Vector3				m_vOrig = Vector3.zero;
	private Vector3				m_vDropDir = Vector3.zero;
	private float				m_fDropDis;
	private bool				m_bDropNow;
	private bool				m_bAbsorbNow;
	private bool				m_bDropStay;
	private string				m_sAbsorbAudio = "comerage";

	public void Init()
	{
		NGlobal.MAudio.BakeAudio(new []{m_sDropAudio, m_sAbsorbAudio});
	}

	/// <summary>
	/// The absorb direction is measured from the landing point, not the current position, so the
	/// stay phase can later start absorbing without a new target.
	/// </summary>
	public void DropNow(Vector3 vOrig, Vector3 vDest)
	{
		Vector3 vCenter = DropNow(vOrig);

		m_vAbsorbDir = vDest - vCenter;
		m_fAbsorbDis = m_vAbsorbDir.magnitude;
		m_vAbsorbDir.Normalize();
	}

	public Vector3 DropNow(Vector3 vOrig)
	{
		NGlobal.MAudio.PlayAudio(m_sDropAudio, EAudioType.EAT_AudioClip);

		m_vOrig = vOrig;

		Vector3 vDest = DropPos(vOrig);
		m_vDropDir = vDest - vOrig;
		m_fDropDis = m_vDropDir.magnitude;
		m_vDropDir.Normalize();

		// Starting at a random 0 to 0.5 s skips that much of the arc. With m_fDropTime at 1, an
		// item may begin halfway along its flight.
		m_fElapsedTime = NGlobal.CustomRandom.Range(0f, 0.5f);
		m_bDropNow = true;
		m_bAbsorbNow = false;
		m_bDropStay = false;
		// Each drop picks its own stay length between m_fMinStayTime and m_fMaxStayTime.
		m_fStayTime = NGlobal.CustomRandom.Range(m_fMinStayTime, m_fMaxStayTime);

		return vDest;
	}

	/// <summary>
	/// Unlike the stay-to-absorb change in Update, this call measures the direction from where the
	/// item is now and restarts the absorb timer at 0.
	/// </summary>
	public virtual void AbsorbNow(Vector3 vDest)
	{
		m_vAbsorbDir = vDest - transform.position;
		m_fAbsorbDis = m_vAbsorbDir.magnitude;
		m_vAbsorbDir.Normalize();

		m_fElapsedTime = 0;
		m_bAbsorbNow = true;
	}

	protected virtual void AfterDrop()
	{
		m_bDropNow = false;
		m_bDropStay = true;

		m_fElapsedTime = 0;
		m_vDropPos = transform.position;
	}

	/// <summary>
	/// The absorb phase ends once m_fElapsedTime reaches m_fAbsorbTime, so an override must keep
	/// advancing it, as this base version does.
	/// </summary>
	protected virtual void UpdateAbsorb()
	{
		m_fElapsedTime += Time.deltaTime;
	}

	protected virtual void AfterAbsorb()
	{
		m_bAbsorbNow = false;

		NGlobal.MAudio.PlayAudio(m_sAbsorbAudio, EAudioType.EAT_AudioClip);
		
		gameObject.SetActive(false);
	}

	private void Update()
	{
		if(m_bDropNow)
		{
			// fRatio runs from 0 to 1. With m_fElapsedTime 0.5 and m_fDropTime 1, the item sits
			// halfway along the straight line plus m_pCurve(0.5) times m_fDropHeight upward.
			if(m_fElapsedTime <= m_fDropTime)
			{
				float fRatio = m_fElapsedTime / m_fDropTime;
				float fCurveY = m_pCurve.Evaluate(fRatio) * m_fDropHeight;

				// The landing point has y 0, so the base path drops linearly from the origin
				// height while the curve adds the arc on top.
				Vector3 vCenter = m_vOrig + m_vDropDir * fRatio * m_fDropDis + new Vector3(0, fCurveY, 0);
				transform.position = vCenter;
				transform.Rotate(m_vRotateSpeed);
			}
			else
			{
				AfterDrop();
			}

			// This runs even in the frame AfterDrop reset the timer. The stay block below then
			// runs in the same frame and adds deltaTime again.
			m_fElapsedTime += Time.deltaTime;
		}

		if(m_bDropStay)
		{
			if(m_fElapsedTime <= m_fStayTime)
			{
				transform.Rotate(m_vRotateSpeed);
			}
			else
			{
				// Absorbing starts with the direction already set by the two-argument DropNow,
				// because AbsorbNow is not called here.
				m_fElapsedTime = 0;
				m_bDropStay = false;
				m_bAbsorbNow = true;
			}

			m_fElapsedTime += Time.deltaTime;
		}

		if(m_bAbsorbNow)
		{
			if(m_fElapsedTime < m_fAbsorbTime)
			{
				UpdateAbsorb();
			}
			else
			{
				AfterAbsorb();
			}
		}
	}

	/// <summary>
	/// 在vOrig附近的圆形区域内获得随机的掉落位置
	/// 近似抛物线
	/// </summary>
	/// <param name="vOrig">初始位置</param>
	private Vector3 DropPos(Vector3 vOrig)
	{
		// x is uniform within plus or minus the radius, and z lies between minus the circle's
		// half-chord and 0. Points therefore fall in the half-disc on the negative z side. With
		// radius 2 and x 1.2, z falls in [-1.6, 0].
		float fNx = NGlobal.CustomRandom.Range(-1f, 1f) * m_fDropRadius;
		float fNz = -NGlobal.CustomRandom.Value() * Mathf.Sqrt((m_fDropRadius*m_fDropRadius) - fNx * fNx);

		// y is fixed at 0, so every item lands on the world y = 0 plane, whatever the origin
		// height.
		return new Vector3(fNx + vOrig.x, 0, fNz + vOrig.z);
	}
}
