/*
 * Plays a pair of camera animations chosen by attack or defence and by game type. While active, it
 * turns this object toward m_pAim every LateUpdate. MoveNow starts the turning, MoveEnd stops it,
 * and the component also runs in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class NCameraTrack : MonoBehaviour 
{
	public Camera							m_pMainCam;
	public Transform						m_pAim;

	public Animation						m_pCamAnim;
	public Animation						m_pCamAimAnim;

	private bool							m_bMoveNow;
	private float							m_fAnimTime;

	public void MoveNow(bool bAim2Attack)
	{
		string sCamName = string.Empty;
		string sAimName = string.Empty;

		if(bAim2Attack)
		{
			sCamName = "pvp_cam_attack";
			sAimName = "pvp_cam_aim_attack";
		}
		else
		{
			sCamName = "pvp_cam_defence";
			sAimName = "pvp_cam_aim_defence";
		}

		// In MPVP games the mpvp clip names replace the pvp names chosen above.
		if(NGlobal.MBattleField.BattleFieldState.GameType == EGameType.EGT_MPVP)
		{
			if(bAim2Attack)
			{
				sCamName = "mpvp_cam_attack";
				sAimName = "mpvp_cam_aim_attack";
			}
			else
			{
				sCamName = "mpvp_cam_defence";
				sAimName = "mpvp_cam_aim_defence";
			}
		}

		m_pCamAnim.Play(sCamName);
		m_pCamAimAnim.Play(sAimName);

		m_bMoveNow = true;
	}

	public void MoveEnd()
	{
		m_bMoveNow = false;
	}

	private void Start()
	{
		// AnimTime is always the pvp attack clip length plus 0.5 s, whichever clip MoveNow later
		// plays.
		m_fAnimTime = m_pCamAnim["pvp_cam_attack"].length + 0.5f;
	}

	private void LateUpdate()
	{
		if(m_bMoveNow)
		{
			// Unity evaluates animations before LateUpdate, so facing the aim here uses this
			// frame's animated positions.
			transform.LookAt(m_pAim);
		}
	}

	public float AnimTime
	{
		get
		{
			return m_fAnimTime;
		}
	}
}
