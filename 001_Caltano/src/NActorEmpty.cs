using System.Collections;
using System.Collections.Generic;

public class NActorEmpty : NActorHero
{
    public NActorEmpty() : base() { }

    public override IEnumerator Appear()
    {
        yield return StartCoroutine(base.Appear());

        // The count is raised only after the base appearance has finished.
        if (m_eActorSide == EActorSide.EAS_Defence)
            NGlobal.MPhase.DefenceAppearCount++;
    }

    public override void ResetTurn()
    {
    }

    public override void StartTurn()
    {
        CalculateTurn();
    }

    public override void Init(NActorInfo pInfo, NModel pModel)
    {
        m_pActorInfo = pInfo;

        SetState(EActorState.EAS_Sleep);
    }

    public override void EnhanceUI(bool bEnhance)
    {
    }

    #region Override Property
    public override float AngerValue
    {
        get
        {
            return 0;
        }
    }
    #endregion

    #region Override Protected Method
    protected override void InitInfo()
    {
        // No Info to read
    }

    protected override void InitModel()
    {
        // No Model
    }

    protected override void InitMoveInfo()
    {

    }

    protected override void InitSkill(Dictionary<int, int[]> pIDDict = null, List<float> pCDList = null, List<int> pLevelList = null)
    {

    }

    protected override void InitPhysx()
    {

    }
    #endregion
}
