/*
 * A defensive barrier monster that has no HP changes, no anger drops and no UI of its own. Its
 * animations react to the move type of whichever actor begins a turn. Bounce, intersect and stick
 * each play their own clip.
 */
using System.Collections;
using UnityEngine;

public sealed class NActorBarrier : NActorMonster
{
    public NActorBarrier() : base() { }

    private string m_sAnimBounce = string.Empty;
    private string m_sAnimIntersect = string.Empty;
    private string m_sAnimStick = string.Empty;

    /// <summary>
    /// Holds the name of the clip last started, so that repeated turns of the same move type do not
    /// restart the clip that is already playing.
    /// </summary>
    private string m_sLastAnim = string.Empty; // Anim Name

    public override void DropAnger(int iAngerIndex)
    {
        // No Anger
    }

    /// <summary>
    /// Waits one frame before showing the barrier, then plays the spawn animation and enters the
    /// born state.
    /// </summary>
    protected override IEnumerator WaitAppear()
    {
        // 卡一帧
		yield return true;

        m_pAnimController.SetState(EAnimState.EAS_Spawn);

        SetVisible(true);
        SetState(EActorState.EAS_Born);
    }

    protected override void InitUI()
    {
        // No UI
    }

    /// <summary>
    /// Takes the three reaction clips from fixed slots 5, 6 and 7 of the animation list. This needs
    /// the base model set up first, so the controller and its list exist.
    /// </summary>
    protected override void InitModel()
    {
        base.InitModel();

        m_sAnimBounce = m_pAnimController.m_pAnims[5];
        m_sAnimIntersect = m_pAnimController.m_pAnims[6];
        m_sAnimStick = m_pAnimController.m_pAnims[7];
    }

    /// <summary>
    /// Runs for every actor's turn start, not just the barrier's own. Move types other than the
    /// three listed play nothing.
    /// </summary>
    public override void OnBeginTurn(NActor pActor)
    {
        base.OnBeginTurn(pActor);

        switch (pActor.MoveType)
        {
            case EMoveType.EMT_Bounce:
                OnBounce();
                break;
            case EMoveType.EMT_Intersect:
                OnIntersect();
                break;
            case EMoveType.EMT_Stick:
                OnStick();
                break;
			default:
				break;
        }
    }

    /// <summary>
    /// Takes itself out of the phase actor group once it has died. That group's Remove rebuilds
    /// every side list, so the barrier stops counting as a defender.
    /// </summary>
    protected override void StateDead(NIntent nParams)
    {
        m_pAnimController.SetState(EAnimState.EAS_Lose);

        AfterDead();
        NGlobal.MPhase.ActorGroup.ActorList.Remove(this);
    }

    protected override void ChangeHP(params object[] pParams)
    {
    }

    private void OnBounce()
    {
        if (m_sAnimBounce != m_sLastAnim)
        {
            // StopAll cuts off whatever clip is running, so only one reaction clip plays at a
            // time.
            m_pAnimController.m_pAnim.Play(m_sAnimBounce, PlayMode.StopAll);
            m_sLastAnim = m_sAnimBounce;
        }
    }

    private void OnIntersect()
    {
        if (m_sAnimIntersect != m_sLastAnim)
        {
            m_pAnimController.m_pAnim.Play(m_sAnimIntersect, PlayMode.StopAll);
            m_sLastAnim = m_sAnimIntersect;
        }
    }

    private void OnStick()
    {
        if (m_sAnimStick != m_sLastAnim)
        {
            m_pAnimController.m_pAnim.Play(m_sAnimStick, PlayMode.StopAll);
            m_sLastAnim = m_sAnimStick;
        }
    }
}
