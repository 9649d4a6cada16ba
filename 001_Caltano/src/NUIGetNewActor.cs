/*
 * Shows the reveal panel for a newly obtained hero. On open it reads the hero id and the optional
 * owned-card data from the intent. It fills the stars, name, skill icons, stone text, attack-type
 * sprite and property panel, then starts Create3DActor. That coroutine waits cdTime, builds the 3D
 * preview under render3DPoint, and only then reveals the background and enables the collider.
 * ClosePanel removes the model kept in renderModel and broadcasts _cardPoint.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;

public class NUIGetNewActor : NViewBase {
	public NActorStarGroup starGroup;
	public UISprite m_attackTypeSprite;
	public Camera renderCamera;
	public UITexture renderTexture;
	public GameObject render3DPoint;
	public UILabel m_isRealCard;//是否魂石
	public BoxCollider m_boxcollider;
	public UIPanel m_bgPanel;
	public GameObject[] isRealCardBgs;//环石文本框
	public GameObject[] taiziBgs;
	public NEventHeroProperty m_heroProperty;

	/// <summary>
	/// Set only at the end of Create3DActor, so a close before the model is built finds null and
	/// deletes nothing.
	/// </summary>
	NAnimationController renderModel = null;
	int actorId;
	/// <summary>
	/// Seconds Create3DActor waits before building the model; with 1.0 the backgrounds and model
	/// appear one second after opening.
	/// </summary>
	public float cdTime = 1.0f;

	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel (data);

		NContainerLobby.Instance.ClearMarked3D ();
		NManagerSoundEffect.Instance.PlaySound ("gethero");

		// The collider stays off and the background transparent until Create3DActor turns them
		// back on, so the panel cannot be dismissed through the collider before the model is
		// shown.
		m_boxcollider.gameObject.SetActive (false);
		m_bgPanel.alpha = 0;

		for(int j = 0; j < taiziBgs.Length; j++) {
			taiziBgs[j].SetActive(false);
		}

		ShowNewCard showNewCard = data.Value<ShowNewCard> ("ActorIdData"); // 网络数据
        OwnedCardInfo newCard = data.Value<OwnedCardInfo>("ActorOwnedCardData"); // 网络数据
        // The texture shows whatever renderCamera draws into its target, which is where the model
        // placed under render3DPoint appears.
        renderTexture.mainTexture = renderCamera.targetTexture;
		
		actorId = showNewCard.ActorId;
		NSysActor sysActor = NGlobal.SysActorList [actorId];

        if (newCard != null)
        {// 拥有武将的星数
            starGroup.SetStarCount(newCard.Star);
        }
        else 
        { // 未拥有武将的默认星数
            starGroup.SetStarCount(sysActor.DefaultStar);
        }

		Push("Authorization", actorId);
		Push("_actorName", sysActor.Name);
		Push("_skillIcons", actorId);

		// A positive StoneValue shows the first background with a text formatted from the default
		// star count and the stone value; zero or less shows the second background and a fixed
		// text.
		if (showNewCard.StoneValue > 0) {
			isRealCardBgs[0].SetActive(true);
			isRealCardBgs[1].SetActive(false);

			m_isRealCard.text = NManagerLanguage.TextByKeyAndValue(4401, new object[] { 
				sysActor.DefaultStar,
				showNewCard.StoneValue
			});
		}
		else
		{
			m_isRealCard.text = NManagerLanguage.TextByKeyAndValue(529);
			isRealCardBgs[0].SetActive(false);
			isRealCardBgs[1].SetActive(true);
		}

		m_heroProperty.Event(actorId);
		m_attackTypeSprite.spriteName = NManagerGame.GetActorMoveType(actorId);

		StartCoroutine (Create3DActor (actorId));
	}

	public override void ClosePanel ()
	{
		base.ClosePanel ();
		Delete3DActor ();
		NForestRoot.Broadcast ("_cardPoint");
	}

	IEnumerator Create3DActor(int actorId) {
		yield return new WaitForSeconds(cdTime);

		for (int k = 0; k < taiziBgs.Length; k ++) {
			taiziBgs[k].SetActive(true);
		}

		yield return StartCoroutine(NContainerLobby.Instance.Create3DActor(actorId, false));
		GameObject pInstance = NContainerLobby.Instance.GetPreview3DActor(actorId, 0, false);

		pInstance.transform.parent = render3DPoint.transform;
		pInstance.transform.localPosition = Vector3.zero;
		// Turns the model half a turn about the Y axis relative to render3DPoint.
		pInstance.transform.localRotation = Quaternion.AngleAxis (180, new Vector3 (0, 1, 0));

		pInstance.SetActive (true);
		// Waits one frame after activating the model before reading its animation controller and
		// setting states.
		yield return null;

		NAnimationController pAnimController = pInstance.GetComponent<NAnimationController>();
		pAnimController.SetState (EAnimState.EAS_Idle, true);
		// Idle is set first and Win second, so Win is the last state requested.
		pAnimController.SetState (EAnimState.EAS_Win, true);
		renderModel = pAnimController;

		// The sound key is the hero id followed by "b"; for example, id 1203 gives "1203b".
		string strsound  = string.Format ("{0}b", actorId);
		NManagerSoundEffect.Instance.PlayerHeroSound (strsound);

		m_bgPanel.alpha = 1;
		m_boxcollider.gameObject.SetActive (true);

    }

	void Delete3DActor() {

		if (renderModel != null) {
			NContainerLobby.Instance.Delete3DActor (renderModel.gameObject);
			renderModel = null;
		}

	}

	/// <summary>
	/// Only clears the game's IsBreak flag; it does not close the panel itself.
	/// </summary>
	public void closeButton() {
		NGlobal.MGame.IsBreak = false;
	}
}
